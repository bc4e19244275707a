/*
 * Fills Pcntr.Buf_Index with colour codes 1, 2 and 3, and in some levels with 0, for eight level
 * layouts, then calls create_pole. Each level method sets Pcntr.max_color to 3, writes indices
 * between 0 and 272 through strided loops and single assignments, and calls create_pole as its
 * last step. Statements run top to bottom, so where two writes hit the same index the later one
 * decides its value. Indices a method never writes keep whatever Buf_Index held before the call.
 * Only level 69 draws colours at random; the other layouts are fixed.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {

	void sc01_init_level_64() {
		Pcntr.max_color = 3;
		// Every odd index from 1 to 271 starts as 3. The zero runs further down then cut holes
		// into this fill, so they must stay after it.
		for(i=1 ; i<=271 ; i+=2) Pcntr.Buf_Index[i] = 3;
		// Even indices 46 to 226 become 1. The later single 2s at 64, 66, 80, 82 and from 190 to
		// 212 fall inside this range and override it.
		for(i=46 ; i<=226 ; i+=2) Pcntr.Buf_Index[i] = 1;
		// With a stride of 21 this clears five indices: 84, 105, 126, 147 and 168. The next step,
		// 189, is past the limit.
		for(i=84 ; i<=168 ; i+=21) Pcntr.Buf_Index[i] = 0;
		// Same stride one index higher: 85, 106, 127, 148 and 169 become 0.
		for(i=85 ; i<=169 ; i+=21) Pcntr.Buf_Index[i] = 0;
		for(i=84 ; i<=168 ; i+=21) Pcntr.Buf_Index[i] = 0;
		for(i=84 ; i<=168 ; i+=21) Pcntr.Buf_Index[i] = 0;
		// Clears thirteen consecutive indices, 235 to 247, whether they held a 3 from the odd fill
		// or a value from before the call.
		for(i=235 ; i<=247 ; i++) Pcntr.Buf_Index[i] = 0;
		for(i=256 ; i<=268 ; i++) Pcntr.Buf_Index[i] = 0;
		// 152 to 162 lies inside both fills, so these eleven cells lose either a 1 or a 3.
		for(i=152 ; i<=162 ; i++) Pcntr.Buf_Index[i] = 0;
		for(i=131 ; i<=141 ; i++) Pcntr.Buf_Index[i] = 0;
		for(i=110 ; i<=120 ; i++) Pcntr.Buf_Index[i] = 0;
		for(i=25 ; i<=37 ; i++) Pcntr.Buf_Index[i] = 0;
		for(i=4 ; i<=16 ; i++) Pcntr.Buf_Index[i] = 0;

		// The 2s come mostly in groups of four even indices, ending with two pairs. They run after
		// the zero runs, but none of them lands on a cleared index, so no hole is refilled.
		Pcntr.Buf_Index[252] = 2;
		Pcntr.Buf_Index[254] = 2;
		Pcntr.Buf_Index[270] = 2;
		Pcntr.Buf_Index[272] = 2;

		Pcntr.Buf_Index[232] = 2;
		Pcntr.Buf_Index[234] = 2;
		Pcntr.Buf_Index[248] = 2;
		Pcntr.Buf_Index[250] = 2;

		Pcntr.Buf_Index[210] = 2;
		Pcntr.Buf_Index[212] = 2;
		Pcntr.Buf_Index[228] = 2;
		Pcntr.Buf_Index[230] = 2;

		Pcntr.Buf_Index[190] = 2;
		Pcntr.Buf_Index[192] = 2;
		Pcntr.Buf_Index[206] = 2;
		Pcntr.Buf_Index[208] = 2;

		Pcntr.Buf_Index[64] = 2;
		Pcntr.Buf_Index[66] = 2;
		Pcntr.Buf_Index[80] = 2;
		Pcntr.Buf_Index[82] = 2;

		Pcntr.Buf_Index[42] = 2;
		Pcntr.Buf_Index[44] = 2;
		Pcntr.Buf_Index[60] = 2;
		Pcntr.Buf_Index[62] = 2;

		Pcntr.Buf_Index[22] = 2;
		Pcntr.Buf_Index[24] = 2;
		Pcntr.Buf_Index[38] = 2;
		Pcntr.Buf_Index[40] = 2;

		Pcntr.Buf_Index[18] = 2;
		Pcntr.Buf_Index[20] = 2;

		Pcntr.Buf_Index[0] = 2;
		Pcntr.Buf_Index[2] = 2;

		// Called after the last Buf_Index write of the level. Any write moved below this call
		// would not be in place when it runs.
		create_pole();
	}

	void sc01_init_level_65() {
		Pcntr.max_color = 3;
		// The three colours share stride 3 from neighbouring starts, so a band interleaves. Index
		// 253 gets 1, 254 gets 3 from the loop starting at 254, 255 gets 2, and the pattern
		// repeats up to 271 with no index left out.
		for(i=253 ; i<=271 ; i+=3) Pcntr.Buf_Index[i] = 1;
		for(i=214 ; i<=226 ; i+=3) Pcntr.Buf_Index[i] = 1;
		for(i=173 ; i<=182 ; i+=3) Pcntr.Buf_Index[i] = 1;
		for(i=133 ; i<=139 ; i+=3) Pcntr.Buf_Index[i] = 1;
		for(i=92 ; i<=98 ; i+=3) Pcntr.Buf_Index[i] = 1;
		for(i=47 ; i<=59 ; i+=3) Pcntr.Buf_Index[i] = 1;
		for(i=1 ; i<=19 ; i+=3) Pcntr.Buf_Index[i] = 1;

		// Single 1s between the bands. They are written before the colour 2 and 3 passes, so a
		// later write to the same index would replace them.
		Pcntr.Buf_Index[208] = 1;
		Pcntr.Buf_Index[190] = 1;
		Pcntr.Buf_Index[171] = 1;
		Pcntr.Buf_Index[185] = 1;
		Pcntr.Buf_Index[127] = 1;
		Pcntr.Buf_Index[141] = 1;
		Pcntr.Buf_Index[145] = 1;
		Pcntr.Buf_Index[108] = 1;
		Pcntr.Buf_Index[110] = 1;
		Pcntr.Buf_Index[122] = 1;
		Pcntr.Buf_Index[64] = 1;
		Pcntr.Buf_Index[82] = 1;
		Pcntr.Buf_Index[45] = 1;

		for(i=255 ; i<=270 ; i+=3) Pcntr.Buf_Index[i] = 2;
		for(i=213 ; i<=225 ; i+=3) Pcntr.Buf_Index[i] = 2;
		for(i=175 ; i<=181 ; i+=3) Pcntr.Buf_Index[i] = 2;
		for(i=93 ; i<=99 ; i+=3) Pcntr.Buf_Index[i] = 2;
		for(i=48 ; i<=57 ; i+=3) Pcntr.Buf_Index[i] = 2;
		for(i=5 ; i<=17 ; i+=3) Pcntr.Buf_Index[i] = 2;

		Pcntr.Buf_Index[232] = 2;
		Pcntr.Buf_Index[229] = 2;
		Pcntr.Buf_Index[206] = 2;
		Pcntr.Buf_Index[169] = 2;
		Pcntr.Buf_Index[150] = 2;
		Pcntr.Buf_Index[152] = 2;
		Pcntr.Buf_Index[162] = 2;
		Pcntr.Buf_Index[166] = 2;
		Pcntr.Buf_Index[135] = 2;
		Pcntr.Buf_Index[138] = 2;
		Pcntr.Buf_Index[143] = 2;
		Pcntr.Buf_Index[112] = 2;
		Pcntr.Buf_Index[106] = 2;
		Pcntr.Buf_Index[103] = 2;
		Pcntr.Buf_Index[87] = 2;
		Pcntr.Buf_Index[89] = 2;
		Pcntr.Buf_Index[80] = 2;
		Pcntr.Buf_Index[43] = 2;
		Pcntr.Buf_Index[40] = 2;
		Pcntr.Buf_Index[24] = 2;

		// This is the last colour pass in this level, so 3 wins on any index it shares with an
		// earlier write.
		for(i=254 ; i<=269 ; i+=3) Pcntr.Buf_Index[i] = 3;
		for(i=215 ; i<=227 ; i+=3) Pcntr.Buf_Index[i] = 3;
		for(i=174 ; i<=183 ; i+=3) Pcntr.Buf_Index[i] = 3;
		for(i=91 ; i<=97 ; i+=3) Pcntr.Buf_Index[i] = 3;
		for(i=49 ; i<=61 ; i+=3) Pcntr.Buf_Index[i] = 3;
		for(i=3 ; i<=18 ; i+=3) Pcntr.Buf_Index[i] = 3;

		Pcntr.Buf_Index[250] = 3;
		Pcntr.Buf_Index[211] = 3;
		Pcntr.Buf_Index[192] = 3;
		Pcntr.Buf_Index[187] = 3;
		Pcntr.Buf_Index[148] = 3;
		Pcntr.Buf_Index[164] = 3;
		Pcntr.Buf_Index[129] = 3;
		Pcntr.Buf_Index[131] = 3;
		Pcntr.Buf_Index[134] = 3;
		Pcntr.Buf_Index[137] = 3;
		Pcntr.Buf_Index[120] = 3;
		Pcntr.Buf_Index[124] = 3;
		Pcntr.Buf_Index[101] = 3;
		Pcntr.Buf_Index[85] = 3;
		Pcntr.Buf_Index[66] = 3;
		Pcntr.Buf_Index[68] = 3;
		Pcntr.Buf_Index[22] = 3;

		create_pole();
	}

	void sc01_init_level_66() {
		Pcntr.max_color = 3;
		// From 30 with stride 42 this writes six indices: 30, 72, 114, 156, 198 and 240.
		for(i=30 ; i<=240 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=176 ; i<=260 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=8 ; i<=92 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=63 ; i<=189 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=85 ; i<=169 ; i+=42) Pcntr.Buf_Index[i] = 1;

		Pcntr.Buf_Index[256] = 1;
		Pcntr.Buf_Index[258] = 1;
		Pcntr.Buf_Index[236] = 1;
		Pcntr.Buf_Index[216] = 1;
		Pcntr.Buf_Index[196] = 1;
		Pcntr.Buf_Index[238] = 1;
		Pcntr.Buf_Index[107] = 1;
		Pcntr.Buf_Index[129] = 1;
		Pcntr.Buf_Index[149] = 1;
		Pcntr.Buf_Index[70] = 1;
		Pcntr.Buf_Index[28] = 1;
		Pcntr.Buf_Index[48] = 1;
		Pcntr.Buf_Index[26] = 1;
		Pcntr.Buf_Index[4] = 1;
		Pcntr.Buf_Index[6] = 1;

		// Strides 22 and 20 move one index more or one less than 21 per step. From 200 with stride
		// 22 the loop writes 200, 222, 244 and 266.
		for(i=200 ; i<=266 ; i+=22) Pcntr.Buf_Index[i] = 3;
		for(i=158 ; i<=268 ; i+=22) Pcntr.Buf_Index[i] = 3;
		for(i=143 ; i<=209 ; i+=22) Pcntr.Buf_Index[i] = 3;
		for(i=123 ; i<=167 ; i+=22) Pcntr.Buf_Index[i] = 3;
		for(i=16 ; i<=116 ; i+=20) Pcntr.Buf_Index[i] = 3;
		for(i=14 ; i<=74 ; i+=20) Pcntr.Buf_Index[i] = 3;

		Pcntr.Buf_Index[242] = 3;
		Pcntr.Buf_Index[264] = 3;
		Pcntr.Buf_Index[103] = 3;
		Pcntr.Buf_Index[125] = 3;
		Pcntr.Buf_Index[83] = 3;
		Pcntr.Buf_Index[32] = 3;
		Pcntr.Buf_Index[12] = 3;

		// Colour 2 comes last in this level, so it overrides any 1 or 3 already at the same index.
		// This loop writes 42, 84, 126, 168 and 210.
		for(i=42 ; i<=210 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=64 ; i<=190 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=86 ; i<=170 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=9 ; i<=261 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=155 ; i<=239 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=175 ; i<=259 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=11 ; i<=263 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=159 ; i<=243 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=181 ; i<=265 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=102 ; i<=186 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=82 ; i<=208 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=62 ; i<=230 ; i+=42) Pcntr.Buf_Index[i] = 2;

		Pcntr.Buf_Index[108] = 2;
		Pcntr.Buf_Index[130] = 2;
		Pcntr.Buf_Index[150] = 2;
		Pcntr.Buf_Index[235] = 2;
		Pcntr.Buf_Index[215] = 2;
		Pcntr.Buf_Index[257] = 2;
		Pcntr.Buf_Index[195] = 2;
		Pcntr.Buf_Index[237] = 2;
		Pcntr.Buf_Index[203] = 2;
		Pcntr.Buf_Index[225] = 2;
		Pcntr.Buf_Index[245] = 2;
		Pcntr.Buf_Index[247] = 2;
		Pcntr.Buf_Index[267] = 2;
		Pcntr.Buf_Index[122] = 2;
		Pcntr.Buf_Index[142] = 2;
		Pcntr.Buf_Index[164] = 2;
		Pcntr.Buf_Index[71] = 2;
		Pcntr.Buf_Index[29] = 2;
		Pcntr.Buf_Index[49] = 2;
		Pcntr.Buf_Index[27] = 2;
		Pcntr.Buf_Index[55] = 2;
		Pcntr.Buf_Index[35] = 2;
		Pcntr.Buf_Index[13] = 2;
		Pcntr.Buf_Index[15] = 2;
		Pcntr.Buf_Index[33] = 2;
		Pcntr.Buf_Index[75] = 2;
		Pcntr.Buf_Index[5] = 2;
		Pcntr.Buf_Index[7] = 2;

		create_pole();
	}

	void sc01_init_level_67() {
		Pcntr.max_color = 3;
		for(i=170 ; i<=258 ; i+=22) Pcntr.Buf_Index[i] = 1;
		// From 2 with stride 22 this writes thirteen indices, 2 through 266. It is the longest
		// colour 1 run in the level.
		for(i=2 ; i<=266 ; i+=22) Pcntr.Buf_Index[i] = 1;
		for(i=11 ; i<=187 ; i+=22) Pcntr.Buf_Index[i] = 1;

		Pcntr.Buf_Index[217] = 1;
		Pcntr.Buf_Index[197] = 1;
		Pcntr.Buf_Index[173] = 1;
		Pcntr.Buf_Index[129] = 1;
		Pcntr.Buf_Index[109] = 1;
		Pcntr.Buf_Index[159] = 1;
		Pcntr.Buf_Index[115] = 1;
		Pcntr.Buf_Index[118] = 1;
		Pcntr.Buf_Index[206] = 1;
		Pcntr.Buf_Index[247] = 1;
		Pcntr.Buf_Index[250] = 1;
		Pcntr.Buf_Index[102] = 1;
		Pcntr.Buf_Index[124] = 1;
		Pcntr.Buf_Index[85] = 1;
		Pcntr.Buf_Index[93] = 1;
		Pcntr.Buf_Index[58] = 1;
		Pcntr.Buf_Index[39] = 1;
		Pcntr.Buf_Index[49] = 1;
		Pcntr.Buf_Index[30] = 1;

		// The only strided colour 2 run here: 179, 201, 223, 245 and 267.
		for(i=179 ; i<=267 ; i+=22) Pcntr.Buf_Index[i] = 2;
		Pcntr.Buf_Index[237] = 2;
		Pcntr.Buf_Index[218] = 2;
		Pcntr.Buf_Index[198] = 2;
		Pcntr.Buf_Index[149] = 2;
		Pcntr.Buf_Index[110] = 2;
		Pcntr.Buf_Index[106] = 2;
		Pcntr.Buf_Index[138] = 2;
		Pcntr.Buf_Index[119] = 2;
		Pcntr.Buf_Index[182] = 2;
		Pcntr.Buf_Index[226] = 2;
		Pcntr.Buf_Index[207] = 2;
		Pcntr.Buf_Index[103] = 2;
		Pcntr.Buf_Index[94] = 2;
		Pcntr.Buf_Index[69] = 2;
		Pcntr.Buf_Index[78] = 2;
		Pcntr.Buf_Index[50] = 2;
		Pcntr.Buf_Index[59] = 2;
		Pcntr.Buf_Index[19] = 2;
		Pcntr.Buf_Index[9] = 2;

		// Colour 3 is written last here. Each of its runs starts one index below a colour 1 run
		// (169 against 170, 1 against 2, 10 against 11), so the two colours sit side by side along
		// the same stride.
		for(i=169 ; i<=257 ; i+=22) Pcntr.Buf_Index[i] = 3;
		for(i=1 ; i<=177 ; i+=22) Pcntr.Buf_Index[i] = 3;
		for(i=10 ; i<=186 ; i+=22) Pcntr.Buf_Index[i] = 3;
		Pcntr.Buf_Index[232] = 3;
		Pcntr.Buf_Index[238] = 3;
		Pcntr.Buf_Index[246] = 3;
		Pcntr.Buf_Index[227] = 3;
		Pcntr.Buf_Index[174] = 3;
		Pcntr.Buf_Index[183] = 3;
		Pcntr.Buf_Index[158] = 3;
		Pcntr.Buf_Index[139] = 3;
		Pcntr.Buf_Index[130] = 3;
		Pcntr.Buf_Index[150] = 3;
		Pcntr.Buf_Index[64] = 3;
		Pcntr.Buf_Index[86] = 3;
		Pcntr.Buf_Index[70] = 3;
		Pcntr.Buf_Index[73] = 3;
		Pcntr.Buf_Index[29] = 3;
		Pcntr.Buf_Index[95] = 3;
		Pcntr.Buf_Index[79] = 3;
		Pcntr.Buf_Index[82] = 3;
		Pcntr.Buf_Index[38] = 3;
		Pcntr.Buf_Index[18] = 3;

		create_pole();
	}

	void sc01_init_level_68() {
		Pcntr.max_color = 3;
		// Every loop in this level uses stride 42. From 152 this one writes 152, 194 and 236.
		for(i=152 ; i<=236 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=174 ; i<=258 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=154 ; i<=238 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=176 ; i<=260 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=156 ; i<=240 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=36 ; i<=120 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=16 ; i<=142 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=38 ; i<=122 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=18 ; i<=144 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=40 ; i<=124 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=0 ; i<=126 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=22 ; i<=106 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=2 ; i<=128 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=24 ; i<=108 ; i+=42) Pcntr.Buf_Index[i] = 1;
		for(i=4 ; i<=130 ; i+=42) Pcntr.Buf_Index[i] = 1;

		// Colour 2 runs come after the colour 1 runs. Where an index repeats, the later colour
		// wins, and colour 3 below has the final say.
		for(i=136 ; i<=262 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=158 ; i<=242 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=138 ; i<=264 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=160 ; i<=244 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=140 ; i<=266 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=26 ; i<=110 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=6 ; i<=132 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=28 ; i<=112 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=8 ; i<=134 ; i+=42) Pcntr.Buf_Index[i] = 2;
		for(i=30 ; i<=114 ; i+=42) Pcntr.Buf_Index[i] = 2;

		for(i=168 ; i<=252 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=148 ; i<=232 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=170 ; i<=254 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=150 ; i<=234 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=172 ; i<=256 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=162 ; i<=246 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=184 ; i<=268 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=164 ; i<=248 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=186 ; i<=270 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=166 ; i<=250 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=10 ; i<=94 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=32 ; i<=116 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=12 ; i<=96 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=34 ; i<=118 ; i+=42) Pcntr.Buf_Index[i] = 3;
		for(i=14 ; i<=98 ; i+=42) Pcntr.Buf_Index[i] = 3;
		create_pole();
	}

	void sc01_init_level_69() {
		Pcntr.max_color = 3;
		// Random.Range with int arguments excludes the upper bound, so each even index from 22 to
		// 250 gets 1, 2 or 3. This method writes no odd index.
		for(i=22 ; i<=250 ; i+=2) Pcntr.Buf_Index[i] = Random.Range(1,4);
		// Runs after the draw and replaces some drawn values. 0, 21, 42 up to 252 and 20, 41, 62
		// up to 272 are the first and last index of each run of 21 indices counted from 0.
		for(i=0 ; i<=252 ; i+=21) Pcntr.Buf_Index[i] = 0;
		for(i=20 ; i<=272 ; i+=21) Pcntr.Buf_Index[i] = 0;
		// Clears the end runs 252 to 272 and then 0 to 20. With the loops above, an even index
		// from 22 to 250 keeps its draw only if its remainder by 21 is neither 0 nor 20: 42 leaves
		// 0 and is cleared, while 44 leaves 2 and stays.
		for(i=252 ; i<=272 ; i++) Pcntr.Buf_Index[i] = 0;
		for(i=0 ; i<=20 ; i++) Pcntr.Buf_Index[i] = 0;
		create_pole();
	}

	void sc01_init_level_70() {
		Pcntr.max_color = 3;
		// Nine 1s on the even indices 130 to 146. The rest of this level is single writes.
		for(i=130 ; i<=146 ; i+=2) Pcntr.Buf_Index[i] = 1;
		Pcntr.Buf_Index[89] = 1;
		Pcntr.Buf_Index[95] = 1;
		Pcntr.Buf_Index[101] = 1;
		Pcntr.Buf_Index[67] = 1;
		Pcntr.Buf_Index[69] = 1;
		Pcntr.Buf_Index[73] = 1;
		Pcntr.Buf_Index[75] = 1;
		Pcntr.Buf_Index[79] = 1;
		Pcntr.Buf_Index[81] = 1;
		Pcntr.Buf_Index[43] = 1;
		Pcntr.Buf_Index[45] = 1;
		Pcntr.Buf_Index[49] = 1;
		Pcntr.Buf_Index[51] = 1;
		Pcntr.Buf_Index[55] = 1;
		Pcntr.Buf_Index[57] = 1;
		Pcntr.Buf_Index[61] = 1;
		Pcntr.Buf_Index[23] = 1;
		Pcntr.Buf_Index[29] = 1;
		Pcntr.Buf_Index[35] = 1;
		Pcntr.Buf_Index[41] = 1;

		// No index here repeats a 1 or 3 write of this level. Colour 2 is mostly odd, and its even
		// indices 84 to 168 miss both the 130 to 146 run and the colour 3 list, so reordering the
		// three blocks leaves the result unchanged.
		Pcntr.Buf_Index[233] = 2;
		Pcntr.Buf_Index[239] = 2;
		Pcntr.Buf_Index[245] = 2;
		Pcntr.Buf_Index[251] = 2;
		Pcntr.Buf_Index[211] = 2;
		Pcntr.Buf_Index[213] = 2;
		Pcntr.Buf_Index[217] = 2;
		Pcntr.Buf_Index[219] = 2;
		Pcntr.Buf_Index[223] = 2;
		Pcntr.Buf_Index[225] = 2;
		Pcntr.Buf_Index[229] = 2;
		Pcntr.Buf_Index[207] = 2;
		Pcntr.Buf_Index[205] = 2;
		Pcntr.Buf_Index[201] = 2;
		Pcntr.Buf_Index[199] = 2;
		Pcntr.Buf_Index[195] = 2;
		Pcntr.Buf_Index[193] = 2;
		Pcntr.Buf_Index[185] = 2;
		Pcntr.Buf_Index[179] = 2;
		Pcntr.Buf_Index[173] = 2;
		Pcntr.Buf_Index[168] = 2;
		Pcntr.Buf_Index[148] = 2;
		Pcntr.Buf_Index[128] = 2;
		Pcntr.Buf_Index[126] = 2;
		Pcntr.Buf_Index[106] = 2;
		Pcntr.Buf_Index[84] = 2;

		Pcntr.Buf_Index[232] = 3;
		Pcntr.Buf_Index[234] = 3;
		Pcntr.Buf_Index[238] = 3;
		Pcntr.Buf_Index[240] = 3;
		Pcntr.Buf_Index[244] = 3;
		Pcntr.Buf_Index[246] = 3;
		Pcntr.Buf_Index[250] = 3;
		Pcntr.Buf_Index[230] = 3;
		Pcntr.Buf_Index[224] = 3;
		Pcntr.Buf_Index[218] = 3;
		Pcntr.Buf_Index[212] = 3;
		Pcntr.Buf_Index[206] = 3;
		Pcntr.Buf_Index[200] = 3;
		Pcntr.Buf_Index[194] = 3;
		Pcntr.Buf_Index[186] = 3;
		Pcntr.Buf_Index[184] = 3;
		Pcntr.Buf_Index[180] = 3;
		Pcntr.Buf_Index[178] = 3;
		Pcntr.Buf_Index[174] = 3;
		Pcntr.Buf_Index[172] = 3;
		Pcntr.Buf_Index[100] = 3;
		Pcntr.Buf_Index[102] = 3;
		Pcntr.Buf_Index[96] = 3;
		Pcntr.Buf_Index[94] = 3;
		Pcntr.Buf_Index[90] = 3;
		Pcntr.Buf_Index[88] = 3;
		Pcntr.Buf_Index[80] = 3;
		Pcntr.Buf_Index[74] = 3;
		Pcntr.Buf_Index[68] = 3;
		Pcntr.Buf_Index[62] = 3;
		Pcntr.Buf_Index[56] = 3;
		Pcntr.Buf_Index[50] = 3;
		Pcntr.Buf_Index[44] = 3;
		Pcntr.Buf_Index[40] = 3;
		Pcntr.Buf_Index[36] = 3;
		Pcntr.Buf_Index[34] = 3;
		Pcntr.Buf_Index[30] = 3;
		Pcntr.Buf_Index[28] = 3;
		Pcntr.Buf_Index[24] = 3;
		Pcntr.Buf_Index[22] = 3;
		create_pole();
	}

	void sc01_init_level_71() {
		Pcntr.max_color = 3;
		// Colour 3 always starts on an even index with an even step. Colours 1 and 2 start on odd
		// ones, and their ranges (25 to 125 against 127 to 269) do not meet, so no write in this
		// level overlaps another.
		for(i=232 ; i<=248 ; i+=4) Pcntr.Buf_Index[i] = 3;
		for(i=212 ; i<=228 ; i+=4) Pcntr.Buf_Index[i] = 3;
		// Stride 2 fills ten indices, 190 to 208, where the stride 4 lines around it place five,
		// for example 232, 236, 240, 244 and 248.
		for(i=190 ; i<=208 ; i+=2) Pcntr.Buf_Index[i] = 3;
		for(i=170 ; i<=186 ; i+=4) Pcntr.Buf_Index[i] = 3;
		for(i=148 ; i<=164 ; i+=4) Pcntr.Buf_Index[i] = 3;
		for(i=130 ; i<=146 ; i+=4) Pcntr.Buf_Index[i] = 3;
		for(i=108 ; i<=124 ; i+=4) Pcntr.Buf_Index[i] = 3;
		for(i=86 ; i<=104 ; i+=2) Pcntr.Buf_Index[i] = 3;
		for(i=64 ; i<=82 ; i+=2) Pcntr.Buf_Index[i] = 3;
		for(i=44 ; i<=62 ; i+=2) Pcntr.Buf_Index[i] = 3;
		for(i=24 ; i<=40 ; i+=4) Pcntr.Buf_Index[i] = 3;
		for(i=4 ; i<=20 ; i+=4) Pcntr.Buf_Index[i] = 3;

		// From 109 with stride 4 this writes 109, 113, 117, 121 and 125. All of them are odd, so
		// no colour 3 cell is touched.
		for(i=109 ; i<=125 ; i+=4) Pcntr.Buf_Index[i] = 1;
		for(i=87 ; i<=103 ; i+=4) Pcntr.Buf_Index[i] = 1;
		for(i=65 ; i<=83 ; i+=2) Pcntr.Buf_Index[i] = 1;
		for(i=45 ; i<=61 ; i+=4) Pcntr.Buf_Index[i] = 1;
		for(i=25 ; i<=41 ; i+=4) Pcntr.Buf_Index[i] = 1;

		for(i=253 ; i<=269 ; i+=4) Pcntr.Buf_Index[i] = 2;
		for(i=233 ; i<=249 ; i+=4) Pcntr.Buf_Index[i] = 2;
		// Stride 2 from 211 writes every odd index up to 229, ten cells in a row of colour 2.
		for(i=211 ; i<=229 ; i+=2) Pcntr.Buf_Index[i] = 2;
		for(i=191 ; i<=209 ; i+=2) Pcntr.Buf_Index[i] = 2;
		for(i=169 ; i<=187 ; i+=2) Pcntr.Buf_Index[i] = 2;
		for(i=149 ; i<=165 ; i+=4) Pcntr.Buf_Index[i] = 2;
		for(i=127 ; i<=143 ; i+=4) Pcntr.Buf_Index[i] = 2;

		create_pole();
	}

}
