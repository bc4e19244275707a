/*
 * Writes colour numbers into the shared array Pcntr.Buf_Index and sets Pcntr.max_color for levels
 * 157 to 167, and ends each level with a call to create_pole. Each method places colours with
 * stepped loops and single assignments. A later write to the same index replaces an earlier one,
 * so the order of the blocks decides the final layout. Value 0 clears a cell, 1 up to max_color
 * places a colour, and writes reach indices 0 to 272. Cells a method does not write keep whatever
 * Buf_Index already held. The counter i is a shared member that every loop reuses, not a local.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {
	
		// #zone local function#  
	
		void sc01_init_level_157() {
			// Level 157: below index 102, colour 1 takes only odd indices and colour 3 only even
			// ones. From 108 up, colour 2 takes only odd indices and colour 4 only even ones, laid
			// in steps of 20 and 22. The two colours in each region never share a parity, so no
			// write in this method replaces a different colour.
			Pcntr.max_color = 4; // 4
	
			// Odd indices 65, 67 … 81 get colour 1. The next four loops do the same for the runs
			// 87–101, 43–61, 21–41 and 1–19.
			for (i = 65; i <= 81; i = i + 2) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 87; i <= 101; i = i + 2) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 43; i <= 61; i = i + 2) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 21; i <= 41; i = i + 2) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 1; i <= 19; i = i + 2) {
				Pcntr.Buf_Index [i] = 1;
			}
	
			// Colour 3 fills the even cells between those colour 1 cells. For example, 66 … 80
			// lies within 65–81, so each run alternates 1, 3, 1, 3.
			for (i = 66; i <= 80; i = i + 2) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 88; i <= 100; i = i + 2) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 44; i <= 60; i = i + 2) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 22; i <= 40; i = i + 2) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 0; i <= 20; i = i + 2) {
				Pcntr.Buf_Index [i] = 3;
			}
			// Step-20 and step-22 lines place colour 2 between 109 and 269, e.g. 109, 129, 149,
			// 169. Some loops share cells, such as 115 in two runs, which only rewrites the same
			// value.
			for (i = 109; i <= 169; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 113; i <= 173; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 115; i <= 195; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 229; i <= 269; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 183; i <= 263; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 161; i <= 221; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 173; i <= 261; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 175; i <= 219; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 115; i <= 203; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 117; i <= 183; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 121; i <= 187; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 211; i <= 255; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			// Single colour 2 cells that complete the pattern. All are odd, like the loop cells
			// above.
			Pcntr.Buf_Index [191] = 2;
			Pcntr.Buf_Index [235] = 2;
			Pcntr.Buf_Index [257] = 2;
			Pcntr.Buf_Index [201] = 2;
			Pcntr.Buf_Index [221] = 2;
			Pcntr.Buf_Index [207] = 2;
			Pcntr.Buf_Index [247] = 2;
			Pcntr.Buf_Index [267] = 2;
	
			// Colour 4 follows colour 2 on even indices, e.g. 108, 128, 148, so it never lands on
			// a colour 2 cell.
			for (i = 108; i <= 148; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 110; i <= 190; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 114; i <= 174; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 182; i <= 242; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 208; i <= 268; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 190; i <= 256; i = i + 22) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 174; i <= 240; i = i + 22) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 116; i <= 182; i = i + 22) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 120; i <= 208; i = i + 22) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 122; i <= 166; i = i + 22) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 174; i <= 240; i = i + 22) {
				Pcntr.Buf_Index [i] = 4;
			}
			// Lone colour 4 cells, all of them even.
			Pcntr.Buf_Index [112] = 4;
			Pcntr.Buf_Index [260] = 4;
			Pcntr.Buf_Index [264] = 4;
			Pcntr.Buf_Index [118] = 4;
	
			// Runs only after max_color and every cell of this level are set, so anything it reads
			// from Pcntr sees the finished layout.
			create_pole ();
		}
	
		void sc01_init_level_158() {
			// Level 158 first tiles the board with a repeating 1, 2, 3, 4 cycle, so cell i gets (i
			// mod 4) + 1 (for example, 10 gets 3). It then clears blocks and lines to 0.
			Pcntr.max_color = 4;
	
			// The four cycle loops stop at 268, 269, 270 and 267, so 271 and 272 are left to the
			// explicit zero writes at the end.
			for (i = 0; i <= 270; i = i + 4) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 1; i <= 271; i = i + 4) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 2; i <= 272; i = i + 4) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 3; i <= 269; i = i + 4) {
				Pcntr.Buf_Index [i] = 4;
			}
			// Clears four horizontal runs of five cells: 168–172, 126–130, 142–146 and 184–188.
			// The clearing must come after the cycle loops, or they would refill these cells.
			for (i = 168; i <= 172; i = i + 1) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 126; i <= 130; i = i + 1) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 142; i <= 146; i = i + 1) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 184; i <= 188; i = i + 1) {
				Pcntr.Buf_Index [i] = 0;
			}
	
			// Step-21 loops clear lines of cells, e.g. 215, 236, 257. The first four start between
			// 215 and 225, and the rest start at 2, 5, 8, 11, 14 and 17.
			for (i = 215; i <= 257; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 218; i <= 260; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 222; i <= 264; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 225; i <= 267; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 2; i <= 65; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 5; i <= 68; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			// This line runs 8, 29, 50 … 155, which is eight cells where its neighbours clear
			// four.
			for (i = 8; i <= 171; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 11; i <= 74; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 14; i <= 77; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 17; i <= 80; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			// Final single clears near both ends of the array, including 0, 1, 19, 20, 231,
			// 251–253, 271 and 272.
			Pcntr.Buf_Index [252] = 0;
			Pcntr.Buf_Index [253] = 0;
			Pcntr.Buf_Index [231] = 0;
			Pcntr.Buf_Index [272] = 0;
			Pcntr.Buf_Index [271] = 0;
			Pcntr.Buf_Index [251] = 0;
			Pcntr.Buf_Index [20] = 0;
			Pcntr.Buf_Index [19] = 0;
			Pcntr.Buf_Index [0] = 0;
			Pcntr.Buf_Index [1] = 0;
			create_pole ();
		}
	
		void sc01_init_level_159() {
	
			// Level 159 starts from a checkerboard of odd cells set to 1 and even cells set to 3.
			// It then recolours some odd cells to 2 and some even ones to 4, so a 2 only ever
			// replaces a 1 and a 4 only a 3.
			Pcntr.max_color = 4;
	
			// Both parity loops must run before the patches below, because together they overwrite
			// every index from 0 to 272.
			for (i = 1; i <= 271; i = i + 2) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 0; i <= 272; i = i + 2) {
				Pcntr.Buf_Index [i] = 3;
			}
	
			// A step of 42 keeps parity, so 69, 111, 153 and 195 stay odd and take 2 in place of
			// the earlier 1.
			for (i = 69; i <= 195; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 49; i <= 217; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 71; i <= 197; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 55; i <= 223; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 77; i <= 203; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 57; i <= 225; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			Pcntr.Buf_Index [109] = 2;
			Pcntr.Buf_Index [131] = 2;
			Pcntr.Buf_Index [215] = 2;
			Pcntr.Buf_Index [219] = 2;
			Pcntr.Buf_Index [135] = 2;
			Pcntr.Buf_Index [137] = 2;
			Pcntr.Buf_Index [115] = 2;
			Pcntr.Buf_Index [117] = 2;
			Pcntr.Buf_Index [121] = 2;
			Pcntr.Buf_Index [143] = 2;
			Pcntr.Buf_Index [47] = 2;
			Pcntr.Buf_Index [51] = 2;
	
			// Colour 4 cells sit beside colour 2 ones, e.g. 48 between 47 and 49, and 70 between
			// 69 and 71.
			for (i = 48; i <= 216; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 70; i <= 196; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 50; i <= 218; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 76; i <= 202; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 56; i <= 224; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 78; i <= 204; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			Pcntr.Buf_Index [222] = 4;
			Pcntr.Buf_Index [226] = 4;
			Pcntr.Buf_Index [130] = 4;
			Pcntr.Buf_Index [110] = 4;
			Pcntr.Buf_Index [114] = 4;
			Pcntr.Buf_Index [116] = 4;
			Pcntr.Buf_Index [136] = 4;
			Pcntr.Buf_Index [138] = 4;
			Pcntr.Buf_Index [142] = 4;
			Pcntr.Buf_Index [122] = 4;
			Pcntr.Buf_Index [54] = 4;
			Pcntr.Buf_Index [58] = 4;
	
			// Clearing comes last, so it overrides any colour. It zeroes every 21st index from 0
			// to 252, then six single cells near the ends.
			for (i = 0; i <= 252; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			Pcntr.Buf_Index [253] = 0;
			Pcntr.Buf_Index [254] = 0;
			Pcntr.Buf_Index [232] = 0;
			Pcntr.Buf_Index [22] = 0;
			Pcntr.Buf_Index [2] = 0;
			Pcntr.Buf_Index [1] = 0;
	
			create_pole ();
		}
	
		void sc01_init_level_160() {
			// Level 160 uses the same 1, 2, 3, 4 cycle as level 158 but clears only 0–21, 41, 42
			// and 62.
			Pcntr.max_color = 4;
			for (i = 0; i <= 270; i = i + 4) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 1; i <= 271; i = i + 4) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 2; i <= 272; i = i + 4) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 3; i <= 269; i = i + 4) {
				Pcntr.Buf_Index [i] = 4;
			}
			// Zeroes 0 to 20, followed by the four single cells below. These writes come after the
			// cycle loops so they are not overwritten.
			for (i = 0; i <= 20; i = i + 1) {
				Pcntr.Buf_Index [i] = 0;
			}
			Pcntr.Buf_Index [21] = 0;
			Pcntr.Buf_Index [41] = 0;
			Pcntr.Buf_Index [42] = 0;
			Pcntr.Buf_Index [62] = 0;
	
			// Index 269 held 2 from the i = 1 loop, and 270 held 3 from the i = 2 loop. These two
			// writes change them to 4 and 1.
			Pcntr.Buf_Index [269] = 4;
			Pcntr.Buf_Index [270] = 1;
	
			create_pole ();
		}
	
		void sc01_init_level_161() {
			// Level 161 uses single assignments only: seven cells each for colours 1 to 4 and
			// nineteen for colour 5. Every cell not listed keeps its earlier value.
			Pcntr.max_color = 5;
	
			// Colour 1 goes 33, 55, 77, 99 in steps of 22, then 119, 139, 159 in steps of 20,
			// which bends the line.
			Pcntr.Buf_Index [33] = 1;
			Pcntr.Buf_Index [55] = 1;
			Pcntr.Buf_Index [77] = 1;
			Pcntr.Buf_Index [99] = 1;
			Pcntr.Buf_Index [119] = 1;
			Pcntr.Buf_Index [139] = 1;
			Pcntr.Buf_Index [159] = 1;
	
			// Colour 2 runs 29, 49, 69, 89 by 20, then 111, 133, 155 by 22.
			Pcntr.Buf_Index [111] = 2;
			Pcntr.Buf_Index [133] = 2;
			Pcntr.Buf_Index [155] = 2;
			Pcntr.Buf_Index [89] = 2;
			Pcntr.Buf_Index [69] = 2;
			Pcntr.Buf_Index [49] = 2;
			Pcntr.Buf_Index [29] = 2;
	
			// Colour 3 runs 40, 60, 80, 100 by 20, then 122, 144, 166 by 22. Colour 4 below runs
			// 22, 44, 66, 88 by 22, then 108, 128, 148 by 20.
			Pcntr.Buf_Index [166] = 3;
			Pcntr.Buf_Index [144] = 3;
			Pcntr.Buf_Index [122] = 3;
			Pcntr.Buf_Index [100] = 3;
			Pcntr.Buf_Index [80] = 3;
			Pcntr.Buf_Index [60] = 3;
			Pcntr.Buf_Index [40] = 3;
	
			Pcntr.Buf_Index [148] = 4;
			Pcntr.Buf_Index [128] = 4;
			Pcntr.Buf_Index [108] = 4;
			Pcntr.Buf_Index [88] = 4;
			Pcntr.Buf_Index [66] = 4;
			Pcntr.Buf_Index [44] = 4;
			Pcntr.Buf_Index [22] = 4;
	
			// Colour 5 cells are all even and lie between 172 and 250.
			Pcntr.Buf_Index [232] = 5;
			Pcntr.Buf_Index [238] = 5;
			Pcntr.Buf_Index [244] = 5;
			Pcntr.Buf_Index [250] = 5;
			Pcntr.Buf_Index [212] = 5;
			Pcntr.Buf_Index [216] = 5;
			Pcntr.Buf_Index [218] = 5;
			Pcntr.Buf_Index [222] = 5;
			Pcntr.Buf_Index [224] = 5;
			Pcntr.Buf_Index [228] = 5;
			Pcntr.Buf_Index [192] = 5;
			Pcntr.Buf_Index [194] = 5;
			Pcntr.Buf_Index [198] = 5;
			Pcntr.Buf_Index [200] = 5;
			Pcntr.Buf_Index [204] = 5;
			Pcntr.Buf_Index [206] = 5;
			Pcntr.Buf_Index [172] = 5;
			Pcntr.Buf_Index [178] = 5;
			Pcntr.Buf_Index [184] = 5;
			create_pole ();
		}
	
		void sc01_init_level_162() {
			// Level 162 lists cells one by one, apart from one step-22 loop for colour 2 that
			// writes 153, 175, 197 and 219.
			Pcntr.max_color = 5;
			Pcntr.Buf_Index [240] = 1;
			Pcntr.Buf_Index [218] = 1;
			Pcntr.Buf_Index [193] = 1;
			Pcntr.Buf_Index [171] = 1;
			Pcntr.Buf_Index [174] = 1;
			Pcntr.Buf_Index [177] = 1;
			Pcntr.Buf_Index [149] = 1;
			Pcntr.Buf_Index [152] = 1;
			Pcntr.Buf_Index [155] = 1;
			Pcntr.Buf_Index [117] = 1;
			Pcntr.Buf_Index [120] = 1;
			Pcntr.Buf_Index [123] = 1;
			Pcntr.Buf_Index [101] = 1;
			Pcntr.Buf_Index [98] = 1;
			Pcntr.Buf_Index [95] = 1;
			Pcntr.Buf_Index [79] = 1;
			Pcntr.Buf_Index [54] = 1;
			Pcntr.Buf_Index [32] = 1;
			for (i = 153; i <= 219; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			Pcntr.Buf_Index [213] = 2;
			Pcntr.Buf_Index [242] = 2;
			Pcntr.Buf_Index [222] = 2;
			Pcntr.Buf_Index [169] = 2;
			Pcntr.Buf_Index [150] = 2;
			Pcntr.Buf_Index [172] = 2;
			Pcntr.Buf_Index [156] = 2;
			Pcntr.Buf_Index [159] = 2;
			Pcntr.Buf_Index [179] = 2;
			Pcntr.Buf_Index [162] = 2;
			Pcntr.Buf_Index [165] = 2;
			Pcntr.Buf_Index [182] = 2;
			Pcntr.Buf_Index [185] = 2;
			Pcntr.Buf_Index [205] = 2;
			Pcntr.Buf_Index [107] = 2;
			Pcntr.Buf_Index [110] = 2;
			Pcntr.Buf_Index [113] = 2;
			Pcntr.Buf_Index [116] = 2;
			Pcntr.Buf_Index [119] = 2;
			Pcntr.Buf_Index [122] = 2;
			Pcntr.Buf_Index [100] = 2;
			Pcntr.Buf_Index [103] = 2;
			Pcntr.Buf_Index [97] = 2;
			Pcntr.Buf_Index [93] = 2;
			Pcntr.Buf_Index [90] = 2;
			Pcntr.Buf_Index [87] = 2;
			Pcntr.Buf_Index [67] = 2;
			Pcntr.Buf_Index [75] = 2;
			Pcntr.Buf_Index [50] = 2;
			Pcntr.Buf_Index [53] = 2;
			Pcntr.Buf_Index [59] = 2;
			Pcntr.Buf_Index [30] = 2;
			Pcntr.Buf_Index [239] = 3;
			Pcntr.Buf_Index [214] = 3;
			Pcntr.Buf_Index [192] = 3;
			Pcntr.Buf_Index [198] = 3;
			Pcntr.Buf_Index [170] = 3;
			Pcntr.Buf_Index [173] = 3;
			Pcntr.Buf_Index [176] = 3;
			Pcntr.Buf_Index [148] = 3;
			Pcntr.Buf_Index [151] = 3;
			Pcntr.Buf_Index [154] = 3;
			Pcntr.Buf_Index [118] = 3;
			Pcntr.Buf_Index [121] = 3;
			Pcntr.Buf_Index [124] = 3;
			Pcntr.Buf_Index [102] = 3;
			Pcntr.Buf_Index [99] = 3;
			Pcntr.Buf_Index [96] = 3;
			Pcntr.Buf_Index [80] = 3;
			Pcntr.Buf_Index [74] = 3;
			Pcntr.Buf_Index [58] = 3;
			Pcntr.Buf_Index [33] = 3;
			Pcntr.Buf_Index [243] = 4;
			Pcntr.Buf_Index [226] = 4;
			Pcntr.Buf_Index [206] = 4;
			Pcntr.Buf_Index [186] = 4;
			Pcntr.Buf_Index [166] = 4;
			Pcntr.Buf_Index [163] = 4;
			Pcntr.Buf_Index [183] = 4;
			Pcntr.Buf_Index [160] = 4;
			Pcntr.Buf_Index [180] = 4;
			Pcntr.Buf_Index [200] = 4;
			Pcntr.Buf_Index [243] = 4;
			Pcntr.Buf_Index [112] = 4;
			Pcntr.Buf_Index [109] = 4;
			Pcntr.Buf_Index [106] = 4;
			Pcntr.Buf_Index [92] = 4;
			Pcntr.Buf_Index [89] = 4;
			Pcntr.Buf_Index [86] = 4;
			Pcntr.Buf_Index [66] = 4;
			Pcntr.Buf_Index [72] = 4;
			Pcntr.Buf_Index [46] = 4;
			Pcntr.Buf_Index [29] = 4;
			// Colour 5 is written last. None of its cells is given another colour in this method.
			Pcntr.Buf_Index [221] = 5;
			Pcntr.Buf_Index [201] = 5;
			Pcntr.Buf_Index [181] = 5;
			Pcntr.Buf_Index [161] = 5;
			Pcntr.Buf_Index [158] = 5;
			Pcntr.Buf_Index [164] = 5;
			Pcntr.Buf_Index [184] = 5;
			Pcntr.Buf_Index [187] = 5;
			Pcntr.Buf_Index [227] = 5;
			Pcntr.Buf_Index [114] = 5;
			Pcntr.Buf_Index [111] = 5;
			Pcntr.Buf_Index [108] = 5;
			Pcntr.Buf_Index [91] = 5;
			Pcntr.Buf_Index [71] = 5;
			Pcntr.Buf_Index [51] = 5;
			Pcntr.Buf_Index [88] = 5;
			Pcntr.Buf_Index [85] = 5;
			Pcntr.Buf_Index [45] = 5;
	
			create_pole ();
		}
	
		void sc01_init_level_163() {
			// Level 163 gives each colour four step-42 loops (five for colour 5) whose starts
			// differ by 2 and 22. Colour 1 uses 47, 49, 69 and 71.
			Pcntr.max_color = 5;
			// The loops starting at 47 and 49 run to 215 and 217 (five cells each), while those
			// starting at 69 and 71 stop at 195 and 197 (four cells each).
			for (i = 47; i <= 215; i = i + 42) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 69; i <= 195; i = i + 42) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 49; i <= 217; i = i + 42) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 71; i <= 197; i = i + 42) {
				Pcntr.Buf_Index [i] = 1;
			}
			// The odd starts for colours 1 to 4 differ modulo 42, e.g. 75 and 55 here against 47
			// and 69 for colour 1, so no colour overwrites another.
			for (i = 75; i <= 201; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 55; i <= 223; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 77; i <= 203; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 57; i <= 225; i = i + 42) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 79; i <= 205; i = i + 42) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 59; i <= 227; i = i + 42) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 81; i <= 207; i = i + 42) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 61; i <= 229; i = i + 42) {
				Pcntr.Buf_Index [i] = 3;
			}
	
			for (i = 43; i <= 211; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 65; i <= 191; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 45; i <= 213; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 67; i <= 193; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
	
			// Colour 5 uses the even starts 50, 52, 54, 72 and 74, so its cells fall between the
			// odd cells of colours 1 to 4.
			for (i = 50; i <= 218; i = i + 42) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 72; i <= 198; i = i + 42) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 52; i <= 220; i = i + 42) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 74; i <= 200; i = i + 42) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 54; i <= 222; i = i + 42) {
				Pcntr.Buf_Index [i] = 5;
			}
			create_pole ();
		}
	
		void sc01_init_level_164() {
			// Level 164 lays every colour as lines. Colours 1 and 3 step by 22, colours 4 and 5 by
			// 20, and colour 2 uses both. Where lines meet, the colour written later keeps the
			// cell.
			Pcntr.max_color = 5;
			for (i = 158; i <= 246; i = i + 22) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 117; i <= 205; i = i + 22) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 76; i <= 186; i = i + 22) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 57; i <= 145; i = i + 22) {
				Pcntr.Buf_Index [i] = 1;
			}
	
			for (i = 116; i <= 226; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 97; i <= 185; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 56; i <= 166; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			// Colour 2 switches to step 20 here, e.g. 48, 68, 88, 108, 128, 148.
			for (i = 48; i <= 148; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 91; i <= 171; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 114; i <= 214; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
	
			for (i = 137; i <= 225; i = i + 22) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 96; i <= 206; i = i + 22) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 77; i <= 165; i = i + 22) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 36; i <= 124; i = i + 22) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 156; i <= 236; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 113; i <= 193; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 70; i <= 170; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 47; i <= 127; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			// Colour 5 is written last, e.g. 135, 155, 175, 195, 215.
			for (i = 135; i <= 215; i = i + 20) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 92; i <= 192; i = i + 20) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 69; i <= 149; i = i + 20) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 26; i <= 106; i = i + 20) {
				Pcntr.Buf_Index [i] = 5;
			}
			create_pole ();
		}
	
			void sc01_init_level_165() {
			// Level 165 gives each even index from 22 to 250 a colour from Random.Range(1, 5 + 1).
			// The int overload excludes its upper bound, so values run from 1 to 5, and the layout
			// changes on every call.
			Pcntr.max_color = 5;
			for (i = 22; i <= 250; i = i + 2) {
				Pcntr.Buf_Index [i] = Random.Range (1, 5 + 1);
			}
			// Zeroes 0, 21 … 252, then 20, 41 … 272, then the runs 252–272 and 0–20, which
			// together form the outer ring of a board 21 wide. This must follow the random fill,
			// which also writes ring cells such as 42, 62 and 84.
			for (i = 0; i <= 252; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 20; i <= 272; i = i + 21) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 252; i <= 272; i = i + 1) {
				Pcntr.Buf_Index [i] = 0;
			}
			for (i = 0; i <= 20; i = i + 1) {
				Pcntr.Buf_Index [i] = 0;
			}
			create_pole ();
		}
	
	
	
		void sc01_init_level_166() {
			// Level 166 fills the even cells 148 to 166 with the row 4, 1, 4, 1, 3, 3, 4, 1, 4, 1.
			// Each column of that row repeats every 42 indices, three times, e.g. 148, 190, 232.
			Pcntr.max_color = 5;
			for (i = 150; i <= 234; i = i + 42) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 154; i <= 238; i = i + 42) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 162; i <= 246; i = i + 42) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 166; i <= 250; i = i + 42) {
				Pcntr.Buf_Index [i] = 1;
			}
	
			// Colour 2 fills ten even cells at 106–124, and the next loop fills another ten at
			// 22–40.
			for (i = 106; i <= 124; i = i + 2) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 22; i <= 40; i = i + 2) {
				Pcntr.Buf_Index [i] = 2;
			}
	
			// Colour 5 fills the even cells 64–82. It is written before colours 4 and 3, but their
			// cells start at 148, so they never overlap.
			for (i = 64; i <= 82; i = i + 2) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 148; i <= 232; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 152; i <= 236; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 160; i <= 244; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
			for (i = 164; i <= 248; i = i + 42) {
				Pcntr.Buf_Index [i] = 4;
			}
	
			for (i = 156; i <= 240; i = i + 42) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 158; i <= 242; i = i + 42) {
				Pcntr.Buf_Index [i] = 3;
			}
	
			create_pole ();
		}
	
		void sc01_init_level_167() {
		
			// Level 167 writes colours in the order 1, 3, 4, 5, 2 under labelled blocks, so colour
			// 2 has the last word on any shared cell.
			Pcntr.max_color = 5;
			// #1
			for (i = 157; i <= 237; i = i + 20) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 179; i <= 239; i = i + 20) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 201; i <= 241; i = i + 20) {
				Pcntr.Buf_Index [i] = 1;
			}
			// The colour 1 line from 30 by 20 lies between the colour 3 lines from 29 and 31. The
			// line from 32 by 22 lies between the colour 3 lines from 31 and 33.
			for (i = 30; i <= 170; i = i + 20) {
				Pcntr.Buf_Index [i] = 1;
			}
			for (i = 32; i <= 186; i = i + 22) {
				Pcntr.Buf_Index [i] = 1;
			}
			Pcntr.Buf_Index [245] = 1;
			Pcntr.Buf_Index [243] = 1;
			Pcntr.Buf_Index [223] = 1;
			// #3
			for (i = 29; i <= 169; i = i + 20) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 31; i <= 171; i = i + 20) {
				Pcntr.Buf_Index [i] = 3;
			}
			for (i = 33; i <= 187; i = i + 22) {
				Pcntr.Buf_Index [i] = 3;
			}
			// This line and the step-20 line both start at 31, which simply receives 3 twice.
			for (i = 31; i <= 185; i = i + 22) {
				Pcntr.Buf_Index [i] = 3;
			}
			// #4
			for (i = 115; i <= 235; i = i + 20) {
				Pcntr.Buf_Index [i] = 4;
			}
			// Colour 4 has two lines from 115: by 20 to 235 and by 22 to 247. Colour 5 flanks them
			// from 114 by 20 and from 116 by 22.
			for (i = 115; i <= 247; i = i + 22) {
				Pcntr.Buf_Index [i] = 4;
			}
			// Top cells 22, 24, 38 and 40 alternate with colour 2 cells 23, 25, 37 and 39. This
			// gives 4, 2, 4, 2 across 22–25 and 2, 4, 2, 4 across 37–40.
			Pcntr.Buf_Index [64] = 4;
			Pcntr.Buf_Index [82] = 4;
			Pcntr.Buf_Index [22] = 4;
			Pcntr.Buf_Index [24] = 4;
			Pcntr.Buf_Index [38] = 4;
			Pcntr.Buf_Index [40] = 4;
		
			// #5
			for (i = 114; i <= 234; i = i + 20) {
				Pcntr.Buf_Index [i] = 5;
			}
			for (i = 116; i <= 248; i = i + 22) {
				Pcntr.Buf_Index [i] = 5;
			}
			// #2
			for (i = 136; i <= 236; i = i + 20) {
				Pcntr.Buf_Index [i] = 2;
			}
			for (i = 136; i <= 246; i = i + 22) {
				Pcntr.Buf_Index [i] = 2;
			}
			// Single colour 2 cells, written last, so no later block can replace them.
			Pcntr.Buf_Index [103] = 2;
			Pcntr.Buf_Index [85] = 2;
			Pcntr.Buf_Index [43] = 2;
			Pcntr.Buf_Index [23] = 2;
			Pcntr.Buf_Index [25] = 2;
			Pcntr.Buf_Index [37] = 2;
			Pcntr.Buf_Index [39] = 2;
			Pcntr.Buf_Index [61] = 2;
		
			// Called only after every colour block is written.
			create_pole ();
		}
	
		// #zone local function#  
	
}
