/*
 * Each sc01_init_level method writes one level's starting board into the shared Pcntr.Buf_Index,
 * sets Pcntr.max_color, and calls create_pole only after every write. The board is 13 rows of 21
 * cells, with index = row*21 + column, so indices 0..272 cover it. Colour values stay within 1 to
 * Pcntr.max_color; the other values written are 0 and 9. Inside a method, later writes overwrite
 * earlier ones, so a broad colour fill comes first and gaps or overrides follow. Cells a method
 * never writes keep whatever Buf_Index held when it was called, and the loop counters i, x and y
 * are not declared here, so every loop reuses them.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {

	/// <summary>
	/// Lays a checkerboard of 4 and 2, cuts eight holes three columns wide and five rows tall, then
	/// puts 1 back into parts of the lower holes and 3 into parts of the upper ones.
	/// </summary>
	void sc01_init_level_147(){
		Pcntr.max_color = 4;

		// A row has an odd width, so parity flips from one row to the next. Index 22 (row 1,
		// column 1) is even and gets 2, while 21 (row 1, column 0) gets 4, which gives a
		// checkerboard.
		for(i=1; i <= 271; i+=2) { Pcntr.Buf_Index[i] = 4; }
		
		for(i=0; i <= 272; i+=2) { Pcntr.Buf_Index[i] = 2; }
		
		
		
		// Rows 0–4 and 8–12 are cleared at columns 0–2, 6–8, 12–14 and 18–20. Colour is left only
		// in columns 3–5, 9–11 and 15–17, and in rows 5–7.
		for(y=0; y <= 4; y++) { for(x=0; x <= 2; x++) { i = (y*21+x); Pcntr.Buf_Index[i] = 0; } }
		for(y=0; y <= 4; y++) { for(x=6; x <= 8; x++) { i = (y*21+x); Pcntr.Buf_Index[i] = 0; } }
		for(y=0; y <= 4; y++) { for(x=12; x <= 14; x++) { i = (y*21+x); Pcntr.Buf_Index[i] = 0; } }
		for(y=0; y <= 4; y++) { for(x=18; x <= 20; x++) { i = (y*21+x); Pcntr.Buf_Index[i] = 0; } }
		for(y=8; y <= 12; y++) { for(x=0; x <= 2; x++) { i = (y*21+x); Pcntr.Buf_Index[i] = 0; } }
		for(y=8; y <= 12; y++) { for(x=6; x <= 8; x++) { i = (y*21+x); Pcntr.Buf_Index[i] = 0; } }
		for(y=8; y <= 12; y++) { for(x=12; x <= 14; x++) { i = (y*21+x); Pcntr.Buf_Index[i] = 0; } }
		for(y=8; y <= 12; y++) { for(x=18; x <= 20; x++) { i = (y*21+x); Pcntr.Buf_Index[i] = 0; } }
		
		// A stride of 42 is two rows, so 174, 216 and 258 are column 6 at rows 8, 10 and 12. These
		// loops and the single cells below all land inside the cleared lower blocks; for example,
		// 232 is row 11, column 1.
		for(i=174; i <= 258; i+=42) { Pcntr.Buf_Index[i] = 1; }
		for(i=176; i <= 260; i+=42) { Pcntr.Buf_Index[i] = 1; }
		for(i=186; i <= 270; i+=42) { Pcntr.Buf_Index[i] = 1; }
		for(i=188; i <= 272; i+=42) { Pcntr.Buf_Index[i] = 1; }
		
		Pcntr.Buf_Index[232] = 1;
		Pcntr.Buf_Index[210] = 1;
		Pcntr.Buf_Index[212] = 1;
		Pcntr.Buf_Index[190] = 1;
		Pcntr.Buf_Index[170] = 1;
		Pcntr.Buf_Index[168] = 1;
		Pcntr.Buf_Index[196] = 1;
		Pcntr.Buf_Index[238] = 1;
		Pcntr.Buf_Index[180] = 1;
		Pcntr.Buf_Index[182] = 1;
		Pcntr.Buf_Index[202] = 1;
		Pcntr.Buf_Index[222] = 1;
		Pcntr.Buf_Index[224] = 1;
		Pcntr.Buf_Index[244] = 1;
		Pcntr.Buf_Index[208] = 1;
		Pcntr.Buf_Index[250] = 1;
		
		// The upper blocks use the same scheme: 12, 54 and 96 are column 12 at rows 0, 2 and 4,
		// and they get 3 instead of 1.
		for(i=12; i <= 96; i+=42) { Pcntr.Buf_Index[i] = 3; }
		for(i=14; i <= 98; i+=42) { Pcntr.Buf_Index[i] = 3; }
		for(i=0; i <= 84; i+=42) { Pcntr.Buf_Index[i] = 3; }
		for(i=2; i <= 86; i+=42) { Pcntr.Buf_Index[i] = 3; }
		
		Pcntr.Buf_Index[22] = 3;
		Pcntr.Buf_Index[64] = 3;
		Pcntr.Buf_Index[28] = 3;
		Pcntr.Buf_Index[70] = 3;
		Pcntr.Buf_Index[76] = 3;
		Pcntr.Buf_Index[34] = 3;
		Pcntr.Buf_Index[40] = 3;
		Pcntr.Buf_Index[82] = 3;
		Pcntr.Buf_Index[48] = 3;
		Pcntr.Buf_Index[90] = 3;
		Pcntr.Buf_Index[50] = 3;
		Pcntr.Buf_Index[92] = 3;
		Pcntr.Buf_Index[60] = 3;
		Pcntr.Buf_Index[62] = 3;
		Pcntr.Buf_Index[102] = 3;
		Pcntr.Buf_Index[104] = 3;

        create_pole();

    }

	/// <summary>
	/// Colours 1 and 3 form diagonal stripes across the middle, 2 fills a staircase in the top-left
	/// corner and 4 fills one in the bottom-right.
	/// </summary>
	void sc01_init_level_148(){
		Pcntr.max_color = 4;
		
		// A stride of 20 moves one row down and one column left, so index 13 + 20k always has row
		// + column = 13. Colour 1 takes the odd sums 13–19 and colour 3 takes the even sums 12–20;
		// for example, 253 is row 12, column 1.
		for(i=13; i <= 253; i+=20) { Pcntr.Buf_Index[i] = 1; }
		for(i=15; i <= 255; i+=20) { Pcntr.Buf_Index[i] = 1; }
		for(i=17; i <= 257; i+=20) { Pcntr.Buf_Index[i] = 1; }
		for(i=19; i <= 259; i+=20) { Pcntr.Buf_Index[i] = 1; }

		for(i=12; i <= 252; i+=20) { Pcntr.Buf_Index[i] = 3; }
		for(i=14; i <= 254; i+=20) { Pcntr.Buf_Index[i] = 3; }
		for(i=16; i <= 256; i+=20) { Pcntr.Buf_Index[i] = 3; }
		for(i=18; i <= 258; i+=20) { Pcntr.Buf_Index[i] = 3; }
		for(i=20; i <= 260; i+=20) { Pcntr.Buf_Index[i] = 3; }

		// Each loop fills one column on even rows starting at row 0, and each is shorter than the
		// one before: column 0 goes down to row 10 and column 6 only to row 4. The three single
		// cells finish the staircase edge above the diagonals.
		for(i=0; i <= 210; i+=42) { Pcntr.Buf_Index[i] = 2; }
		for(i=2; i <= 170; i+=42) { Pcntr.Buf_Index[i] = 2; }
		for(i=4; i <= 130; i+=42) { Pcntr.Buf_Index[i] = 2; }
		for(i=6; i <= 90; i+=42) { Pcntr.Buf_Index[i] = 2; }
		Pcntr.Buf_Index[50] = 2;
		Pcntr.Buf_Index[10] = 2;
		Pcntr.Buf_Index[8] = 2;
		
		// This mirrors the staircase below the diagonals. 182 is row 8, column 14 and 62 is row 2,
		// column 20, and each loop runs down to row 12.
		for(i=182; i <= 266; i+=42) { Pcntr.Buf_Index[i] = 4; }
		for(i=142; i <= 268; i+=42) { Pcntr.Buf_Index[i] = 4; }
		for(i=102; i <= 270; i+=42) { Pcntr.Buf_Index[i] = 4; }
		for(i=62; i <= 272; i+=42) { Pcntr.Buf_Index[i] = 4; }
		Pcntr.Buf_Index[262] = 4;
		Pcntr.Buf_Index[264] = 4;
		Pcntr.Buf_Index[222] = 4;

        create_pole();

    }

	/// <summary>
	/// Places the four colours on zigzag paths repeated every seven columns, and sets row 6 to 9.
	/// </summary>
	void sc01_init_level_149(){
		Pcntr.max_color = 4;
		
		// Within a row, one colour's cells are 7 apart: 235, 242 and 249 are row 11, columns 4, 11
		// and 18. From row to row the start column shifts by one (rows 7–11 use columns 4, 3, 2,
		// 3, 4), and colours 2, 3 and 4 sit in neighbouring cells.
		Pcntr.Buf_Index[235] = 1;
		Pcntr.Buf_Index[242] = 1;
		Pcntr.Buf_Index[249] = 1;
		Pcntr.Buf_Index[213] = 1;
		Pcntr.Buf_Index[220] = 1;
		Pcntr.Buf_Index[227] = 1;
		Pcntr.Buf_Index[191] = 1;
		Pcntr.Buf_Index[198] = 1;
		Pcntr.Buf_Index[205] = 1;
		Pcntr.Buf_Index[171] = 1;
		Pcntr.Buf_Index[178] = 1;
		Pcntr.Buf_Index[185] = 1;
		Pcntr.Buf_Index[151] = 1;
		Pcntr.Buf_Index[158] = 1;
		Pcntr.Buf_Index[165] = 1;
		Pcntr.Buf_Index[107] = 1;
		Pcntr.Buf_Index[114] = 1;
		Pcntr.Buf_Index[121] = 1;
		Pcntr.Buf_Index[101] = 1;
		Pcntr.Buf_Index[94] = 1;
		Pcntr.Buf_Index[87] = 1;
		Pcntr.Buf_Index[67] = 1;
		Pcntr.Buf_Index[74] = 1;
		Pcntr.Buf_Index[81] = 1;
		Pcntr.Buf_Index[45] = 1;
		Pcntr.Buf_Index[52] = 1;
		Pcntr.Buf_Index[59] = 1;
		Pcntr.Buf_Index[23] = 1;
		Pcntr.Buf_Index[30] = 1;
		Pcntr.Buf_Index[37] = 1;

		Pcntr.Buf_Index[236] = 2;
		Pcntr.Buf_Index[243] = 2;
		Pcntr.Buf_Index[250] = 2;
		Pcntr.Buf_Index[214] = 2;
		Pcntr.Buf_Index[221] = 2;
		Pcntr.Buf_Index[228] = 2;
		Pcntr.Buf_Index[206] = 2;
		Pcntr.Buf_Index[199] = 2;
		Pcntr.Buf_Index[192] = 2;
		Pcntr.Buf_Index[172] = 2;
		Pcntr.Buf_Index[179] = 2;
		Pcntr.Buf_Index[186] = 2;
		Pcntr.Buf_Index[166] = 2;
		Pcntr.Buf_Index[159] = 2;
		Pcntr.Buf_Index[152] = 2;
		Pcntr.Buf_Index[106] = 2;
		Pcntr.Buf_Index[113] = 2;
		Pcntr.Buf_Index[120] = 2;
		Pcntr.Buf_Index[100] = 2;
		Pcntr.Buf_Index[93] = 2;
		Pcntr.Buf_Index[86] = 2;
		Pcntr.Buf_Index[80] = 2;
		Pcntr.Buf_Index[73] = 2;
		Pcntr.Buf_Index[66] = 2;
		Pcntr.Buf_Index[51] = 2;
		Pcntr.Buf_Index[58] = 2;
		Pcntr.Buf_Index[44] = 2;
		Pcntr.Buf_Index[22] = 2;
		Pcntr.Buf_Index[29] = 2;
		Pcntr.Buf_Index[36] = 2;

		Pcntr.Buf_Index[233] = 3;
		Pcntr.Buf_Index[240] = 3;
		Pcntr.Buf_Index[247] = 3;
		Pcntr.Buf_Index[211] = 3;
		Pcntr.Buf_Index[218] = 3;
		Pcntr.Buf_Index[225] = 3;
		Pcntr.Buf_Index[203] = 3;
		Pcntr.Buf_Index[196] = 3;
		Pcntr.Buf_Index[189] = 3;
		Pcntr.Buf_Index[183] = 3;
		Pcntr.Buf_Index[176] = 3;
		Pcntr.Buf_Index[169] = 3;
		Pcntr.Buf_Index[149] = 3;
		Pcntr.Buf_Index[156] = 3;
		Pcntr.Buf_Index[163] = 3;
		Pcntr.Buf_Index[123] = 3;
		Pcntr.Buf_Index[116] = 3;
		Pcntr.Buf_Index[109] = 3;
		Pcntr.Buf_Index[103] = 3;
		Pcntr.Buf_Index[96] = 3;
		Pcntr.Buf_Index[89] = 3;
		Pcntr.Buf_Index[83] = 3;
		Pcntr.Buf_Index[76] = 3;
		Pcntr.Buf_Index[69] = 3;
		Pcntr.Buf_Index[61] = 3;
		Pcntr.Buf_Index[54] = 3;
		Pcntr.Buf_Index[47] = 3;
		Pcntr.Buf_Index[39] = 3;
		Pcntr.Buf_Index[32] = 3;
		Pcntr.Buf_Index[25] = 3;

		Pcntr.Buf_Index[234] = 4;
		Pcntr.Buf_Index[241] = 4;
		Pcntr.Buf_Index[248] = 4;
		Pcntr.Buf_Index[212] = 4;
		Pcntr.Buf_Index[219] = 4;
		Pcntr.Buf_Index[226] = 4;
		Pcntr.Buf_Index[190] = 4;
		Pcntr.Buf_Index[197] = 4;
		Pcntr.Buf_Index[204] = 4;
		Pcntr.Buf_Index[170] = 4;
		Pcntr.Buf_Index[177] = 4;
		Pcntr.Buf_Index[184] = 4;
		Pcntr.Buf_Index[150] = 4;
		Pcntr.Buf_Index[157] = 4;
		Pcntr.Buf_Index[164] = 4;
		Pcntr.Buf_Index[122] = 4;
		Pcntr.Buf_Index[115] = 4;
		Pcntr.Buf_Index[108] = 4;
		Pcntr.Buf_Index[102] = 4;
		Pcntr.Buf_Index[95] = 4;
		Pcntr.Buf_Index[88] = 4;
		Pcntr.Buf_Index[82] = 4;
		Pcntr.Buf_Index[75] = 4;
		Pcntr.Buf_Index[68] = 4;
		Pcntr.Buf_Index[60] = 4;
		Pcntr.Buf_Index[53] = 4;
		Pcntr.Buf_Index[46] = 4;
		Pcntr.Buf_Index[38] = 4;
		Pcntr.Buf_Index[31] = 4;
		Pcntr.Buf_Index[24] = 4;

		// 126..146 is the whole of row 6 (126 = 6*21). It lies between the colour paths in rows
		// 1–5 and those in rows 7–11.
		for(i=126; i <= 146; i++) { Pcntr.Buf_Index[i] = 9; }
		
		create_pole();
    }

	/// <summary>
	/// Lays a checkerboard of 3 and 4, then clears two diagonal bands and parts of the top and
	/// bottom rows.
	/// </summary>
	void sc01_init_level_150(){
		Pcntr.max_color = 4;
		
		for(i=1; i <= 271; i+=2) { Pcntr.Buf_Index[i] = 3; }
		for(i=0; i <= 272; i+=2) { Pcntr.Buf_Index[i] = 4; }

		// A stride of 22 moves one row down and one column right: 43 is row 2, column 1 and 219 is
		// row 10, column 9. The first four loops clear a band four cells wide, and the next four
		// do the same starting from column 8.
		for(i=43; i <= 219; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=44; i <= 220; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=45; i <= 221; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=46; i <= 222; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=50; i <= 226; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=51; i <= 227; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=52; i <= 228; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=53; i <= 229; i+=22) { Pcntr.Buf_Index[i] = 0; }
		// 241..251 is row 11, columns 10–20, and 263..272 is row 12, columns 11–20. 21..31 and
		// 0..9 clear the left ends of rows 1 and 0.
		for(i=241; i <= 251; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=263; i <= 272; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=21; i <= 31; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=0; i <= 9; i++) { Pcntr.Buf_Index[i] = 0; }
		
		create_pole();
    }

	void sc01_init_level_151(){
		Pcntr.max_color = 4;

		// 21 leaves a remainder of 1 when divided by 4, so the four-colour cycle shifts one place
		// on each row. Index 0 gets 1, while 21, the first cell of row 1, gets 2.
		for(i=0; i <= 270; i+=4) { Pcntr.Buf_Index[i] = 1; }
		for(i=1; i <= 271; i+=4) { Pcntr.Buf_Index[i] = 2; }
		for(i=2; i <= 272; i+=4) { Pcntr.Buf_Index[i] = 3; }
		for(i=3; i <= 269; i+=4) { Pcntr.Buf_Index[i] = 4; }

		// Clears rows 6–8 across columns 4–15, which runs from 6*21+4 = 130 to 8*21+15 = 183.
		for(y=6; y <= 8; y++) {
			for(x=4; x <= 15; x++) {
				i = (y*21+x);
				Pcntr.Buf_Index[i] = 0;
				}
			}
		// A stride of 21 walks straight down one column, so these two loops clear columns 0 and 1
		// in every row. The ranges that follow clear segments of single rows; for example,
		// 254..265 is row 12, columns 2–13.
		for(i=0; i <= 252; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=1; i <= 253; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=254; i <= 265; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=233; i <= 245; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=223; i <= 225; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=202; i <= 205; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=107; i <= 111; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=86; i <= 89; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=65; i <= 67; i++) { Pcntr.Buf_Index[i] = 0; }
		// These single cells add gaps beside the cleared segments: 184 and 185 are row 8, columns
		// 16 and 17, and 44 and 45 are row 2, columns 2 and 3.
		Pcntr.Buf_Index[205] = 0;
		Pcntr.Buf_Index[184] = 0;
		Pcntr.Buf_Index[185] = 0;
		Pcntr.Buf_Index[163] = 0;
		Pcntr.Buf_Index[23] = 0;
		Pcntr.Buf_Index[44] = 0;
		Pcntr.Buf_Index[45] = 0;

		create_pole();
    }

	void sc01_init_level_152(){
		Pcntr.max_color = 4;

		// Uses the same cycle as the level above but in reverse order, so index 0 gets 4 and 21
		// gets 3.
		for(i=0; i <= 270; i+=4) { Pcntr.Buf_Index[i] = 4; }
		for(i=1; i <= 271; i+=4) { Pcntr.Buf_Index[i] = 3; }
		for(i=2; i <= 272; i+=4) { Pcntr.Buf_Index[i] = 2; }
		for(i=3; i <= 269; i+=4) { Pcntr.Buf_Index[i] = 1; }
		
		// Each loop clears one whole column, from column 20 (20..272) down to column 0 (0..252).
		// Colour survives only in the odd columns.
		for(i=20; i <= 272; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=18; i <= 270; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=16; i <= 268; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=14; i <= 266; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=12; i <= 264; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=10; i <= 262; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=8; i <= 260; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=6; i <= 258; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=4; i <= 256; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=2; i <= 254; i+=21) { Pcntr.Buf_Index[i] = 0; }
		for(i=0; i <= 252; i+=21) { Pcntr.Buf_Index[i] = 0; }

		create_pole();
    }

	void sc01_init_level_153(){
		Pcntr.max_color = 4;
		// Of the methods here, only this one sets Pcntr.num_rassada_max.
		Pcntr.num_rassada_max = 1;

		for(i=0; i <= 270; i+=4) { Pcntr.Buf_Index[i] = 4; }
		for(i=1; i <= 271; i+=4) { Pcntr.Buf_Index[i] = 3; }
		for(i=2; i <= 272; i+=4) { Pcntr.Buf_Index[i] = 2; }
		for(i=3; i <= 269; i+=4) { Pcntr.Buf_Index[i] = 1; }
		
		// Each range clears part of a single row; for example, 191..196 is row 9, columns 2–7,
		// since 9*21 = 189. The first two groups lie in rows 7–12 and the last two in rows 0–5.
		for(i=252; i <= 254; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=259; i <= 261; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=231; i <= 234; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=237; i <= 240; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=211; i <= 213; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=191; i <= 196; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=171; i <= 174; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=151; i <= 152; i++) { Pcntr.Buf_Index[i] = 0; }

		for(i=263; i <= 265; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=270; i <= 272; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=242; i <= 245; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=248; i <= 251; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=222; i <= 224; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=216; i <= 218; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=227; i <= 229; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=202; i <= 207; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=182; i <= 185; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=162; i <= 163; i++) { Pcntr.Buf_Index[i] = 0; }

		for(i=109; i <= 110; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=120; i <= 121; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=98; i <= 101; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=87; i <= 90; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=65; i <= 70; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=43; i <= 45; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=48; i <= 50; i++) { Pcntr.Buf_Index[i] = 0; }

		for(i=21; i <= 24; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=27; i <= 30; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=0; i <= 2; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=7; i <= 9; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=11; i <= 13; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=18; i <= 20; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=32; i <= 35; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=38; i <= 41; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=54; i <= 56; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=59; i <= 61; i++) { Pcntr.Buf_Index[i] = 0; }
		for(i=76; i <= 81; i++) { Pcntr.Buf_Index[i] = 0; }

		create_pole();
    }

	void sc01_init_level_154(){
		Pcntr.max_color = 4;
		
		// Every even index is marked 1 only so that the next loop sees it as non-zero. No 1
		// survives that loop.
		for(i=0; i <= 272; i+=2) { Pcntr.Buf_Index[i] = 1; }

		for(i=0; i <= 272; i++) {
			// Any cell that is non-zero on entry is recoloured, not just the even ones marked
			// above, and zero cells stay zero. With ints, Random.Range(0, 2) excludes the upper
			// bound, so each cell has an even chance of 2 or 4 and the board differs on each call.
			if (Pcntr.Buf_Index[i] != 0) {
				if(Random.Range(0,2) == 0) {
					Pcntr.Buf_Index[i] = 2;
					} else {
					Pcntr.Buf_Index[i] = 4;
				}
			}
		}
		
		
		// These writes come after the random pass, so the listed cells end as 9 whatever colour
		// they drew.
		Pcntr.Buf_Index[241] = 9;
		Pcntr.Buf_Index[212] = 9;
		Pcntr.Buf_Index[217] = 9;
		Pcntr.Buf_Index[229] = 9;
		Pcntr.Buf_Index[202] = 9;
		Pcntr.Buf_Index[179] = 9;
		Pcntr.Buf_Index[184] = 9;
		Pcntr.Buf_Index[156] = 9;
		Pcntr.Buf_Index[152] = 9;
		Pcntr.Buf_Index[149] = 9;
		Pcntr.Buf_Index[133] = 9;
		Pcntr.Buf_Index[118] = 9;
		Pcntr.Buf_Index[120] = 9;
		Pcntr.Buf_Index[124] = 9;
		Pcntr.Buf_Index[94] = 9;
		Pcntr.Buf_Index[90] = 9;
		Pcntr.Buf_Index[87] = 9;
		Pcntr.Buf_Index[80] = 9;
		Pcntr.Buf_Index[77] = 9;
		Pcntr.Buf_Index[71] = 9;
		Pcntr.Buf_Index[44] = 9;
		Pcntr.Buf_Index[40] = 9;
		Pcntr.Buf_Index[34] = 9;
		Pcntr.Buf_Index[32] = 9;
		Pcntr.Buf_Index[25] = 9;

		create_pole();

    }

	void sc01_init_level_155(){
		Pcntr.max_color = 4;

		for(i=0; i <= 272; i+=2) { Pcntr.Buf_Index[i] = 1; }

		for(i=0; i <= 272; i++) {
			if (Pcntr.Buf_Index[i] != 0) {
				// Random.Range(0, 3) returns 0, 1 or 2, which map to colours 2, 4 and 3. Every
				// non-zero cell is replaced, so no cell ends as 1.
				int j = Random.Range(0,3);
				if (j == 0) {
					Pcntr.Buf_Index[i] = 2;
				} else {
					if (j == 1) {
						Pcntr.Buf_Index[i] = 4;
					} else { 
						if (j == 2) {
							Pcntr.Buf_Index[i] = 3;
						} 
					}
				}
			}
		}
		
		create_pole();
    }

	void sc01_init_level_156(){
		Pcntr.max_color = 4;

		for(i=0; i <= 270; i+=4) { Pcntr.Buf_Index[i] = 1; }
		for(i=1; i <= 271; i+=4) { Pcntr.Buf_Index[i] = 2; }
		for(i=2; i <= 272; i+=4) { Pcntr.Buf_Index[i] = 3; }
		for(i=3; i <= 269; i+=4) { Pcntr.Buf_Index[i] = 4; }
		
		// A stride of 22 runs down-right: 0..88 goes from row 0, column 0 to row 4, column 4, and
		// 184..272 goes from row 8, column 16 to row 12, column 20. The single cells below add
		// gaps at 42 and 62 (row 2) and at 210 and 230 (row 10).
		for(i=185; i <= 251; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=184; i <= 272; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=205; i <= 271; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=70; i <= 180; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=1; i <= 67; i+=22) { Pcntr.Buf_Index[i] = 0; }		
		for(i=0; i <= 88; i+=22) { Pcntr.Buf_Index[i] = 0; }
		for(i=21; i <= 87; i+=22) { Pcntr.Buf_Index[i] = 0; }
		Pcntr.Buf_Index[230] = 0;
		Pcntr.Buf_Index[210] = 0;
		Pcntr.Buf_Index[42] = 0;
		Pcntr.Buf_Index[62] = 0;
		
		// A stride of 20 runs down-left and mirrors the loops above. 172..252 goes from row 8,
		// column 4 to row 12, column 0, and 20..100 goes from row 0, column 20 to row 4, column
		// 16. 75..175 and 70..180 cross rows 3–8 in the middle.
		for(i=171; i <= 231; i+=20) { Pcntr.Buf_Index[i] = 0; }
		for(i=172; i <= 252; i+=20) { Pcntr.Buf_Index[i] = 0; }
		for(i=193; i <= 253; i+=20) { Pcntr.Buf_Index[i] = 0; }
		for(i=75; i <= 175; i+=20) { Pcntr.Buf_Index[i] = 0; }
		for(i=19; i <= 79; i+=20) { Pcntr.Buf_Index[i] = 0; }
		for(i=20; i <= 100; i+=20) { Pcntr.Buf_Index[i] = 0; }
		for(i=41; i <= 101; i+=20) { Pcntr.Buf_Index[i] = 0; }
		
		create_pole();
    }

}
