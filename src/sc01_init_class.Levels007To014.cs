/*
 * Fills Pcntr.Buf_Index with the starting layout for each of levels 7 to 14, then calls
 * create_pole to build the field from it. Each level method sets Pcntr.max_color first. It then
 * writes cell values with step loops and single assignments, and ends with the create_pole call.
 * All loops share the class field i as their counter. Writes run in order, so a later assignment
 * to the same index replaces an earlier one; levels 12 and 13 rely on this to reset cells to 0
 * after a fill, and indices a level never writes keep whatever value the buffer already held.
 */
using UnityEngine;


public partial class sc01_init_class : MonoBehaviour {
	/// <summary>
	/// Level 7 writes values 1 and 2 in stepped runs, then a 9 run. Most loops step by 42, twice
	/// the 21 step used for the 9 run, so each loop touches every second index of a 21-step
	/// sequence.
	/// </summary>
	void sc01_init_level_07(){
		Pcntr.max_color = 2;
		// Steps 44, 86, 128, 170, 212: five writes before 254 would pass the bound. Loops starting
		// below 42, such as 24 to 234 on the next line, get six writes.
		for(i=44; i<=212; i=i+42){	Pcntr.Buf_Index[i] = 1;				}
		for(i=24; i<=234; i=i+42){	Pcntr.Buf_Index[i] = 1;				}	
		for(i=46; i<=214; i=i+42){	Pcntr.Buf_Index[i] = 1;				}
		for(i=26; i<=236; i=i+42){	Pcntr.Buf_Index[i] = 1;				}
		for(i=48; i<=216; i=i+42){	Pcntr.Buf_Index[i] = 1;				}
		for(i=28; i<=238; i=i+42){	Pcntr.Buf_Index[i] = 1;				}
		for(i=50; i<=218; i=i+42){	Pcntr.Buf_Index[i] = 1;				}			
		for(i=72; i<=198; i=i+42){	Pcntr.Buf_Index[i] = 1;				}
		for(i=39; i<=249; i=i+42){	Pcntr.Buf_Index[i] = 1;				}
		// Single assignments place value 1 at indices the loops do not reach, such as 243, 245 and
		// 247 near the top of the range.
		Pcntr.Buf_Index[243] = 1;	Pcntr.Buf_Index[245] = 1;	Pcntr.Buf_Index[247] = 1;	Pcntr.Buf_Index[227] = 1;
		Pcntr.Buf_Index[201] = 1;	Pcntr.Buf_Index[179] = 1;	Pcntr.Buf_Index[185] = 1;	Pcntr.Buf_Index[101] = 1;
		Pcntr.Buf_Index[106] = 1;	Pcntr.Buf_Index[148] = 1;	Pcntr.Buf_Index[95] = 1;	Pcntr.Buf_Index[75] = 1;
		Pcntr.Buf_Index[59] = 1;	Pcntr.Buf_Index[33] = 1;	Pcntr.Buf_Index[35] = 1;	Pcntr.Buf_Index[37] = 1;
		
		
		// The value 2 loops start next to the value 1 starts, for example 23 beside 24 and 34
		// beside 33, so the two values land on neighbouring indices.
		for(i=23; i<=233; i=i+42){	Pcntr.Buf_Index[i] = 2;				}
		for(i=74; i<=200; i=i+42){	Pcntr.Buf_Index[i] = 2;				}
		for(i=54; i<=222; i=i+42){	Pcntr.Buf_Index[i] = 2;				}
		for(i=34; i<=244; i=i+42){	Pcntr.Buf_Index[i] = 2;				}
		for(i=56; i<=224; i=i+42){	Pcntr.Buf_Index[i] = 2;				}
		for(i=36; i<=246; i=i+42){	Pcntr.Buf_Index[i] = 2;				}
		for(i=58; i<=226; i=i+42){	Pcntr.Buf_Index[i] = 2;				}			
		for(i=38; i<=248; i=i+42){	Pcntr.Buf_Index[i] = 2;				}
		for(i=60; i<=228; i=i+42){	Pcntr.Buf_Index[i] = 2;				}		
		Pcntr.Buf_Index[166] = 2;	Pcntr.Buf_Index[124] = 2;	Pcntr.Buf_Index[177] = 2;	Pcntr.Buf_Index[197] = 2;
		Pcntr.Buf_Index[171] = 2;	Pcntr.Buf_Index[213] = 2;	Pcntr.Buf_Index[235] = 2;	Pcntr.Buf_Index[237] = 2;	
		Pcntr.Buf_Index[239] = 2;	Pcntr.Buf_Index[87] = 2;	Pcntr.Buf_Index[93] = 2;	Pcntr.Buf_Index[71] = 2;
		Pcntr.Buf_Index[45] = 2;
		
		// Steps by 21 from 52 to 220, writing 9 at nine indices: 52, 73, 94, 115, 136, 157, 178,
		// 199 and 220. It runs after both colour passes, so on any shared index the 9 replaces the
		// colour.
		for(i=52; i<=220; i=i+21){Pcntr.Buf_Index[i] = 9; }
		
		// create_pole comes after every write; called earlier, it would see a partly filled
		// buffer.
		create_pole();
	}
//---------------------------------------------------------------------------------------------
	void sc01_init_level_08(){
		Pcntr.max_color = 3;
		// Loops starting between 22 and 40 write six indices (22 up to 232), and those starting
		// between 43 and 61 write five (44 up to 212). Every run therefore stays within 22 to 250.
		for(i=22; i<=232; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=44; i<=212; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=26; i<=236; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=50; i<=218; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=30; i<=240; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=32; i<=242; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=54; i<=222; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=36; i<=246; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=60; i<=228; i= i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=40; i<=250; i= i+42){	Pcntr.Buf_Index[i] = 1;						}	
		// These pairs fill value 1 where the loops leave gaps. For example, 214 and 216 get value
		// 1, with 215 taking value 2 between them further down.
		Pcntr.Buf_Index[214] = 1;	Pcntr.Buf_Index[130] = 1;	Pcntr.Buf_Index[216] = 1;	Pcntr.Buf_Index[224] = 1;
		Pcntr.Buf_Index[226] = 1;	Pcntr.Buf_Index[132] = 1;	Pcntr.Buf_Index[140] = 1;	Pcntr.Buf_Index[142] = 1;	
		Pcntr.Buf_Index[46] = 1;	Pcntr.Buf_Index[48] = 1;	Pcntr.Buf_Index[56] = 1;	Pcntr.Buf_Index[58] = 1;
		
		// Every value 2 write in this level, loop or single, uses an odd index, and every value 1
		// write uses an even one. No index is written twice here, so the order of the two passes
		// does not matter.
		for(i=23; i<=233; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=43; i<=211; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=25; i<=235; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=27; i<=237; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=29; i<=239; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=51; i<=219; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=53; i<=221; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=33; i<=243; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=35; i<=245; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=37; i<=247; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=39; i<=249; i= i+42){	Pcntr.Buf_Index[i] = 2;						}
		for(i=61; i<=229; i= i+42){	Pcntr.Buf_Index[i] = 2;						}	
		Pcntr.Buf_Index[215] = 2;	Pcntr.Buf_Index[131] = 2;	Pcntr.Buf_Index[225] = 2;
		Pcntr.Buf_Index[141] = 2;	Pcntr.Buf_Index[57] = 2;	Pcntr.Buf_Index[47] = 2;	
		create_pole();		
	}
//---------------------------------------------------------------------------------------------
	void sc01_init_level_09(){
		Pcntr.max_color = 2;
		// Value 1 goes to even indices and value 2 to odd ones in matching runs, so within a run
		// they interleave. For example, 22, 24, 26 and 28 get 1, while 23, 25 and 27 get 2.
		for(i=22; i<=28; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=34; i<=40; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=44; i<=48; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=56; i<=60; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=70; i<=76; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=90; i<=98; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		Pcntr.Buf_Index[106] = 1;Pcntr.Buf_Index[102] = 1;Pcntr.Buf_Index[124] = 1;Pcntr.Buf_Index[64] = 1;
		Pcntr.Buf_Index[82] = 1;Pcntr.Buf_Index[86] = 1;
		for(i=174; i<=182; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=196; i<=202; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=212; i<=216; i=i+2){	Pcntr.Buf_Index[i] = 1;						}		
		for(i=224; i<=228; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=232; i<=238; i=i+2){	Pcntr.Buf_Index[i] = 1;						}				
		for(i=244; i<=250; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
	
		for(i=23; i<=27; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=35; i<=39; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=43; i<=49; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=55; i<=61; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=69; i<=77; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=91; i<=97; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		Pcntr.Buf_Index[107] = 2;Pcntr.Buf_Index[103] = 2;Pcntr.Buf_Index[123] = 2;Pcntr.Buf_Index[65] = 2;
		Pcntr.Buf_Index[85] = 2;Pcntr.Buf_Index[81] = 2;
		for(i=175; i<=181; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=195; i<=203; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=211; i<=217; i=i+2){	Pcntr.Buf_Index[i] = 2;						}		
		for(i=223; i<=229; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=233; i<=237; i=i+2){	Pcntr.Buf_Index[i] = 2;						}				
		for(i=245; i<=249; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		// Writes 9 to each of the 21 consecutive indices from 126 to 146 (146 − 126 + 1 = 21). No
		// colour write in this method falls inside that range.
		for(i=126; i<=146; i=i+1){	Pcntr.Buf_Index[i] = 9;						}
		
		// These pairs sit just past the 9 run, for example 148 right after 146. Each keeps the
		// split of 1 on even indices and 2 on the neighbouring odd index.
		Pcntr.Buf_Index[148] = 1;Pcntr.Buf_Index[170] = 1;
		Pcntr.Buf_Index[190] = 1;Pcntr.Buf_Index[166] = 1;
		Pcntr.Buf_Index[186] = 1;Pcntr.Buf_Index[208] = 1;
		Pcntr.Buf_Index[149] = 2;Pcntr.Buf_Index[169] = 2;
		Pcntr.Buf_Index[191] = 2;Pcntr.Buf_Index[165] = 2;
		Pcntr.Buf_Index[187] = 2;Pcntr.Buf_Index[207] = 2;		
		create_pole();		
	}
//---------------------------------------------------------------------------------------------
	void sc01_init_level_10(){
		Pcntr.max_color = 2;	
		// Level 10 uses only single assignments. Value 1 goes to odd indices from 21 to 269 and
		// value 2 to even indices from 22 to 268, so no index is written twice. The layout reaches
		// 269, higher than the 250 ceiling of levels 7 to 9.
		Pcntr.Buf_Index[255] = 1;Pcntr.Buf_Index[257] = 1;
		Pcntr.Buf_Index[261] = 1;Pcntr.Buf_Index[263] = 1;
		Pcntr.Buf_Index[267] = 1;Pcntr.Buf_Index[269] = 1;
		Pcntr.Buf_Index[235] = 1;Pcntr.Buf_Index[241] = 1;
		Pcntr.Buf_Index[247] = 1;Pcntr.Buf_Index[213] = 1;
		Pcntr.Buf_Index[215] = 1;Pcntr.Buf_Index[219] = 1;
		Pcntr.Buf_Index[221] = 1;Pcntr.Buf_Index[225] = 1;
		Pcntr.Buf_Index[227] = 1;Pcntr.Buf_Index[189] = 1;
		Pcntr.Buf_Index[191] = 1;Pcntr.Buf_Index[195] = 1;
		Pcntr.Buf_Index[197] = 1;Pcntr.Buf_Index[201] = 1;
		Pcntr.Buf_Index[203] = 1;Pcntr.Buf_Index[207] = 1;
		Pcntr.Buf_Index[209] = 1;Pcntr.Buf_Index[169] = 1;
		Pcntr.Buf_Index[175] = 1;Pcntr.Buf_Index[181] = 1;
		Pcntr.Buf_Index[187] = 1;Pcntr.Buf_Index[147] = 1;
		Pcntr.Buf_Index[149] = 1;Pcntr.Buf_Index[153] = 1;
		Pcntr.Buf_Index[155] = 1;Pcntr.Buf_Index[159] = 1;
		Pcntr.Buf_Index[161] = 1;Pcntr.Buf_Index[165] = 1;
		Pcntr.Buf_Index[167] = 1;Pcntr.Buf_Index[129] = 1;
		Pcntr.Buf_Index[131] = 1;Pcntr.Buf_Index[135] = 1;
		Pcntr.Buf_Index[137] = 1;Pcntr.Buf_Index[141] = 1;
		Pcntr.Buf_Index[143] = 1;Pcntr.Buf_Index[109] = 1;
		Pcntr.Buf_Index[115] = 1;Pcntr.Buf_Index[121] = 1;
		Pcntr.Buf_Index[101] = 1;Pcntr.Buf_Index[87] = 1;
		Pcntr.Buf_Index[89] = 1;Pcntr.Buf_Index[93] = 1;
		Pcntr.Buf_Index[95] = 1;Pcntr.Buf_Index[99] = 1;
		Pcntr.Buf_Index[63] = 1;Pcntr.Buf_Index[65] = 1;
		Pcntr.Buf_Index[69] = 1;Pcntr.Buf_Index[71] = 1;
		Pcntr.Buf_Index[75] = 1;Pcntr.Buf_Index[77] = 1;
		Pcntr.Buf_Index[81] = 1;Pcntr.Buf_Index[83] = 1;
		Pcntr.Buf_Index[43] = 1;Pcntr.Buf_Index[49] = 1;
		Pcntr.Buf_Index[55] = 1;Pcntr.Buf_Index[61] = 1;
		Pcntr.Buf_Index[21] = 1;Pcntr.Buf_Index[23] = 1;
		Pcntr.Buf_Index[27] = 1;Pcntr.Buf_Index[29] = 1;
		Pcntr.Buf_Index[33] = 1;Pcntr.Buf_Index[35] = 1;
		Pcntr.Buf_Index[39] = 1;Pcntr.Buf_Index[41] = 1;	
		
		Pcntr.Buf_Index[256] = 2;Pcntr.Buf_Index[262] = 2;
		Pcntr.Buf_Index[268] = 2;Pcntr.Buf_Index[234] = 2;
		Pcntr.Buf_Index[236] = 2;Pcntr.Buf_Index[240] = 2;
		Pcntr.Buf_Index[242] = 2;Pcntr.Buf_Index[246] = 2;
		Pcntr.Buf_Index[248] = 2;Pcntr.Buf_Index[214] = 2;
		Pcntr.Buf_Index[220] = 2;Pcntr.Buf_Index[226] = 2;
		Pcntr.Buf_Index[190] = 2;Pcntr.Buf_Index[196] = 2;
		Pcntr.Buf_Index[202] = 2;Pcntr.Buf_Index[208] = 2;
		Pcntr.Buf_Index[168] = 2;Pcntr.Buf_Index[170] = 2;
		Pcntr.Buf_Index[174] = 2;Pcntr.Buf_Index[176] = 2;
		Pcntr.Buf_Index[180] = 2;Pcntr.Buf_Index[182] = 2;
		Pcntr.Buf_Index[186] = 2;Pcntr.Buf_Index[188] = 2;
		Pcntr.Buf_Index[148] = 2;Pcntr.Buf_Index[154] = 2;
		Pcntr.Buf_Index[160] = 2;Pcntr.Buf_Index[166] = 2;
		Pcntr.Buf_Index[130] = 2;Pcntr.Buf_Index[136] = 2;
		Pcntr.Buf_Index[142] = 2;Pcntr.Buf_Index[108] = 2;
		Pcntr.Buf_Index[110] = 2;Pcntr.Buf_Index[114] = 2;
		Pcntr.Buf_Index[116] = 2;Pcntr.Buf_Index[120] = 2;
		Pcntr.Buf_Index[122] = 2;Pcntr.Buf_Index[100] = 2;
		Pcntr.Buf_Index[94] = 2;Pcntr.Buf_Index[88] = 2;
		Pcntr.Buf_Index[64] = 2;Pcntr.Buf_Index[70] = 2;
		Pcntr.Buf_Index[76] = 2;Pcntr.Buf_Index[82] = 2;
		Pcntr.Buf_Index[42] = 2;Pcntr.Buf_Index[44] = 2;
		Pcntr.Buf_Index[48] = 2;Pcntr.Buf_Index[50] = 2;
		Pcntr.Buf_Index[54] = 2;Pcntr.Buf_Index[56] = 2;
		Pcntr.Buf_Index[60] = 2;Pcntr.Buf_Index[62] = 2;
		Pcntr.Buf_Index[22] = 2;Pcntr.Buf_Index[28] = 2;
		Pcntr.Buf_Index[34] = 2;Pcntr.Buf_Index[40] = 2;		
		create_pole();		
	}
//---------------------------------------------------------------------------------------------
	void sc01_init_level_11(){
		Pcntr.max_color = 2;
		// Value 1 on odd indices 211 to 229 (ten writes) interleaves with value 2 on even indices
		// 212 to 228 (nine writes). The same split repeats for 233 to 249 against 232 to 250.
		for(i=211; i<=229; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=233; i<=249; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		
		// In this middle block the parity flips: value 1 takes even indices and value 2 odd ones,
		// the reverse of the block above.
		for(i=136; i<=142; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=114; i<=122; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=90; i<=104; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=72; i<=80; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=52; i<=58; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		Pcntr.Buf_Index[160] = 1;	Pcntr.Buf_Index[34] = 1;
		
		// These 42-step loops end at 169, 191 and 171. None of their indices lies in 173 to 188,
		// the run that gets 9 at the end.
		for(i=43; i<=169; i=i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=23; i<=191; i=i+42){	Pcntr.Buf_Index[i] = 1;						}
		for(i=45; i<=171; i=i+42){	Pcntr.Buf_Index[i] = 1;						}
		
		for(i=232; i<=250; i=i+2){	Pcntr.Buf_Index[i] = 2;						}	
		for(i=212; i<=228; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=137; i<=141; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=113; i<=123; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=91; i<=103; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=71; i<=81; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=53; i<=57; i=i+2){	Pcntr.Buf_Index[i] = 2;						}	
		Pcntr.Buf_Index[159] = 2;	Pcntr.Buf_Index[161] = 2;
		Pcntr.Buf_Index[33] = 2;	Pcntr.Buf_Index[35] = 2;	
		
		for(i=22; i<=190; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	
		for(i=44; i<=170; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	
		for(i=24; i<=192; i=i+42){	Pcntr.Buf_Index[i] = 2;						}
		
		// Sixteen consecutive indices, 173 to 188, get 9.
		for(i=173; i<=188; i=i+1){	Pcntr.Buf_Index[i] = 9;						}
		// Steps by 21 from 5, writing 9 at 5, 26, 47, 68, 89, 110, 131 and 152. Because this loop
		// follows the colour passes, a 9 would replace any colour at those indices.
		for(i=5; i<=152; i=i+21){	Pcntr.Buf_Index[i] = 9;						}
		create_pole();
		
	}
//---------------------------------------------------------------------------------------------
	void sc01_init_level_12(){
		Pcntr.max_color = 2;		
		// Value 1 goes to the 31 odd indices from 211 to 271.
		for(i=211; i<=271; i=i+2){	Pcntr.Buf_Index[i] = 1;						}			
		for(i=191; i<=207; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		// Clears 199, which the loop just above set to 1 (191, 193, …, 207 includes 199). This
		// line must stay after that loop, or the loop would write the 1 back.
		Pcntr.Buf_Index[199] = 0;
		for(i=171; i<=175; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=181; i<=185; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=149; i<=155; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=159; i<=165; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=129; i<=133; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		for(i=139; i<=143; i=i+2){	Pcntr.Buf_Index[i] = 1;						}
		Pcntr.Buf_Index[109] = 1;	Pcntr.Buf_Index[111] = 1;	Pcntr.Buf_Index[119] = 1;	Pcntr.Buf_Index[121] = 1;	
		Pcntr.Buf_Index[89] = 1;	Pcntr.Buf_Index[99] = 1;	Pcntr.Buf_Index[67] = 1;	Pcntr.Buf_Index[69] = 1;
		Pcntr.Buf_Index[77] = 1;	Pcntr.Buf_Index[79] = 1;	Pcntr.Buf_Index[47] = 1;	Pcntr.Buf_Index[57] = 1;
		
		// Value 2 goes to the 42 even indices from 190 to 272. Because one colour uses odd indices
		// and the other even ones, the two fills never collide.
		for(i=190; i<=272; i=i+2){	Pcntr.Buf_Index[i] = 2;						}	
		// Resets 210, 220 and 230 to 0; the loop just above set all three to 2. As with 199, this
		// works only because the reset follows the fill.
		Pcntr.Buf_Index[210] = 0;	Pcntr.Buf_Index[220] = 0;	Pcntr.Buf_Index[230] = 0;
		for(i=170; i<=176; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=180; i<=186; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=150; i<=154; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=160; i<=164; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=108; i<=112; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		for(i=118; i<=122; i=i+2){	Pcntr.Buf_Index[i] = 2;						}
		Pcntr.Buf_Index[130] = 2;	Pcntr.Buf_Index[132] = 2;	Pcntr.Buf_Index[140] = 2;	Pcntr.Buf_Index[142] = 2;	
		Pcntr.Buf_Index[100] = 2;	Pcntr.Buf_Index[98] = 2;	Pcntr.Buf_Index[90] = 2;	Pcntr.Buf_Index[88] = 2;
		Pcntr.Buf_Index[78] = 2;	Pcntr.Buf_Index[68] = 2;	Pcntr.Buf_Index[36] = 2;	Pcntr.Buf_Index[26] = 2;		
		create_pole();
		
	}
//---------------------------------------------------------------------------------------------
	void sc01_init_level_13(){
		Pcntr.max_color = 2;			
		// Fills odd indices 23 to 249 with 1 (114 writes) and even indices 22 to 250 with 2 (115
		// writes), covering the whole span. Every later write in this method only resets cells to
		// 0.
		for(i=23; i<=249; i=i+2){	Pcntr.Buf_Index[i] = 1;						}			
		for(i=22; i<=250; i=i+2){	Pcntr.Buf_Index[i] = 2;						}	
		// The resets must follow both fills, since the fills would otherwise overwrite them.
		Pcntr.Buf_Index[228] = 0; Pcntr.Buf_Index[222] = 0; Pcntr.Buf_Index[218] = 0; Pcntr.Buf_Index[212] = 0;
		Pcntr.Buf_Index[191] = 0; Pcntr.Buf_Index[192] = 0; Pcntr.Buf_Index[196] = 0; Pcntr.Buf_Index[197] = 0;
		Pcntr.Buf_Index[201] = 0; Pcntr.Buf_Index[202] = 0; Pcntr.Buf_Index[206] = 0; Pcntr.Buf_Index[207] = 0;
		Pcntr.Buf_Index[170] = 0; Pcntr.Buf_Index[176] = 0; Pcntr.Buf_Index[180] = 0; Pcntr.Buf_Index[186] = 0;
		Pcntr.Buf_Index[102] = 0; Pcntr.Buf_Index[96] = 0; Pcntr.Buf_Index[92] = 0; Pcntr.Buf_Index[86] = 0;
		Pcntr.Buf_Index[80] = 0; Pcntr.Buf_Index[81] = 0; Pcntr.Buf_Index[75] = 0; Pcntr.Buf_Index[76] = 0;
		Pcntr.Buf_Index[71] = 0; Pcntr.Buf_Index[70] = 0; Pcntr.Buf_Index[65] = 0; Pcntr.Buf_Index[66] = 0;
		Pcntr.Buf_Index[44] = 0; Pcntr.Buf_Index[50] = 0; Pcntr.Buf_Index[54] = 0; Pcntr.Buf_Index[60] = 0;
		// Steps of 21 from 21 reach 21, 42, 63 and onward to 252, twelve indices in all. Index 42,
		// for example, first gets 2 from the even fill and ends at 0 here.
		for(i=21; i<=252; i=i+21){ Pcntr.Buf_Index[i] = 0; }
		// From 41 by 21, this reaches 41, 62 and onward to 251 and 272. Index 272 lies past both
		// colour fills, so this zero and the run below are the only writes it gets in this level.
		for(i=41; i<=272; i=i+21){ Pcntr.Buf_Index[i] = 0; }
		// From 31 by 21, this zeroes 31, 52 and onward to 241, eleven indices.
		for(i=31; i<=241; i=i+21){ Pcntr.Buf_Index[i] = 0; }
		// Sets all 21 indices from 252 to 272 to 0, overlapping 252 and 272, which the 21-step
		// loops already zeroed.
		for(i=252; i<=272; i=i+1){ Pcntr.Buf_Index[i] = 0; }
		create_pole();
		
	}
//---------------------------------------------------------------------------------------------
	void sc01_init_level_14(){
		Pcntr.max_color = 2;
		// Value 1 loops start at 22, 24, 26 and 36, 38, 40, on either side of the value 2 loops
		// starting at 28 to 34 and 50 to 54. Every start is even, so no odd index is written in
		// this level. A loop starting below 42 writes six indices and one starting above writes
		// five; for example, 50 gives 50, 92, 134, 176 and 218.
		for(i=22; i<=232; i=i+42){	Pcntr.Buf_Index[i] = 1;						}	
		for(i=24; i<=234; i=i+42){	Pcntr.Buf_Index[i] = 1;						}	
		for(i=26; i<=236; i=i+42){	Pcntr.Buf_Index[i] = 1;						}	
		for(i=36; i<=246; i=i+42){	Pcntr.Buf_Index[i] = 1;						}	
		for(i=38; i<=248; i=i+42){	Pcntr.Buf_Index[i] = 1;						}	
		for(i=40; i<=250; i=i+42){	Pcntr.Buf_Index[i] = 1;						}	
		for(i=28; i<=238; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	 
		for(i=50; i<=218; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	 
		for(i=30; i<=240; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	 
		for(i=52; i<=220; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	
		for(i=32; i<=242; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	 
		for(i=54; i<=222; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	 
		for(i=34; i<=244; i=i+42){	Pcntr.Buf_Index[i] = 2;						}	 
		create_pole();		
	}
	
}
