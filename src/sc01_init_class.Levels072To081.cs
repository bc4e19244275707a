/*
 * Sets up levels 72 to 81: each method sets Pcntr.max_color to 3, writes cell values into the
 * shared Pcntr.Buf_Index array, and calls create_pole only after all of its writes are done. The
 * index patterns treat the array as rows of 21 cells, indices 0 to 272, which gives 13 rows. A
 * stride of 1 or 2 moves along a row, 21 or 42 moves down a column, 22 steps down-right and 20
 * steps down-left. Writes run in order and later ones overwrite earlier ones, which is how frames
 * and holes are cut out of a filled pattern. No method clears the array first, so a cell none of
 * its loops touch keeps its earlier value. The counter i is a class field that every loop resets
 * before use.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Lays down-right stripes (step 22) in three colours, then zeroes a frame and a central cross,
    /// then writes 9 over parts of the top and bottom rows. Each loop bound is the last index
    /// before the stripe would leave the board; for example, start 210 gives 210, 232, 254, which
    /// is rows 10 to 12, columns 0 to 2.
    /// </summary>
    void sc01_init_level_72() {
		Pcntr.max_color = 3;
		
		// Colour 1 stripes start on column 0 (210, 147, 84, 21) or on row 0 (2, 5, ..., 17), every
		// third stripe. With colours 2 and 3 filling the stripes between, row 0 reads 2, 3, 1, 2,
		// ... from column 0.
		i = 210;
		while (i <= 254) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 147;
		while (i <= 257) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 84;
		while (i <= 260) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 21;
		while (i <= 263) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		 
		i = 2;
		while (i <= 266) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 5;
		while (i <= 269) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 8;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 11;
		while (i <= 209) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 14;
		while (i <= 146) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 17;
		while (i <= 83) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		// Index 20 is the top-right corner. Stepping 22 from it would land on 42, which is column
		// 0 of row 2, so only this one cell is written.
		Pcntr.Buf_Index[20] = 1;
		
		i = 189;
		while (i <= 255) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 126;
		while (i <= 258) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 63;
		while (i <= 261) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 0;
		while (i <= 264) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 3;
		while (i <= 267) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 6;
		while (i <= 270) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 9;
		while (i <= 251) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 12;
		while (i <= 188) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 15;
		while (i <= 125) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 18;
		while (i <= 62) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		// 252 is the bottom-left corner, whose stripe holds only itself.
		Pcntr.Buf_Index[252] = 2;
		
		i = 231;
		while (i <= 253) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 168;
		while (i <= 256) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 105;
		while (i <= 259) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 42;
		while (i <= 262) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 1;
		while (i <= 265) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 4;
		while (i <= 268) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 7;
		while (i <= 271) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 10;
		while (i <= 230) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 13;
		while (i <= 167) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 16;
		while (i <= 104) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 19;
		while (i <= 41) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		// Step 21 keeps the column fixed: 0, 21, ..., 252 is column 0, and the loop from 20 is
		// column 20. These zeros overwrite the stripe cells at both sides.
		i = 0;
		while (i <= 252) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 21;
		}
		
		i = 20;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 21;
		}
		
		// Full-row runs zero rows 12, 0, 11 and 1 (252 to 272, 0 to 20, 231 to 251, 21 to 41).
		i = 252;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 0; 
		while (i <= 20) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 231;
		while (i <= 251) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 21;
		while (i <= 41) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		// These runs and the two single cells cut a cross centred on 136, which is row 6, column
		// 10. It covers row 6 columns 5 to 15, rows 5 and 7 columns 8 to 12, and column 10 of rows
		// 4 and 8.
		i = 155;
		while (i <= 159) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 131;
		while (i <= 141) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 113;
		while (i <= 117) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		Pcntr.Buf_Index[178] = 0;
		
		Pcntr.Buf_Index[94] = 0;
		
		// These run after the zeros, so they win. 9 ends up in row 12 columns 9 to 20 and row 0
		// columns 0 to 11, and the rest of those two rows stays 0.
		i = 261;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 9;
			i = i + 1;
		}
		
		i = 0;
		while (i <= 11) {
			Pcntr.Buf_Index[i] = 9;
			i = i + 1;
		}
		
		// Called only after every write to Buf_Index for this level.
		create_pole();
	}
	
	/// <summary>
	/// Writes only even indices, which form a checkerboard because each row is 21 cells and row 1
	/// starts at odd index 21. Odd cells keep their earlier values.
	/// </summary>
	void sc01_init_level_73() {
		Pcntr.max_color = 3;
		
		i = 0;
		while (i <= 272) {
			// Unity's integer Random.Range excludes its upper bound, so each written cell gets 1
			// or 2, chosen afresh on every call.
			Pcntr.Buf_Index[i] = Random.Range(1,3);
			i = i + 2;
		}
		
		create_pole();
	}
	
	/// <summary>
	/// Even-index cells get colour 1 in columns 1 to 9 and colour 2 in columns 11 to 19, on rows 1
	/// to 11. Colour 3 goes only on odd-index cells, so no colour-3 write overwrites a colour-1 or
	/// colour-2 cell.
	/// </summary>
	void sc01_init_level_74() {
		Pcntr.max_color = 3;
		
		// Step 42 moves two rows down in the same column. 22, 64, ..., 232 is column 1 on rows 1,
		// 3, ..., 11, and the loop from 44 fills column 2 on rows 2 to 10, so paired loops build a
		// checkerboard.
		i = 22;
		while (i <= 232) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 44;
		while (i <= 212) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 24;
		while (i <= 234) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 46;
		while (i <= 214) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 26;
		while (i <= 236) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 48;
		while (i <= 216) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 28;
		while (i <= 238) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 50;
		while (i <= 218) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 30;
		while (i <= 240) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 42;
		}
		
		i = 32;
		while (i <= 242) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 54;
		while (i <= 222) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 34;
		while (i <= 244) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 56;
		while (i <= 224) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 36;
		while (i <= 246) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 58;
		while (i <= 226) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 38;
		while (i <= 248) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 60;
		while (i <= 228) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 40;
		while (i <= 250) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		// In rows 12 and 0 the odd indices are odd columns 1 to 19. Rows 9, 7, 5 and 3 start at
		// column 0 (189 = 9 × 21), so their odd indices are even columns 0 to 20.
		i = 253; 
		while (i <= 271) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 189; 
		while (i <= 209) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 147;
		while (i <= 167) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 105;
		while (i <= 125) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 63;
		while (i <= 83) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 1; 
		while (i <= 19) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		// Columns 0, 10 and 20 of rows 11 and 1.
		Pcntr.Buf_Index[231] = 3;
		
		Pcntr.Buf_Index[241] = 3;
		
		Pcntr.Buf_Index[251] = 3;
		
		Pcntr.Buf_Index[21] = 3;
		
		Pcntr.Buf_Index[31] = 3;
		
		Pcntr.Buf_Index[41] = 3; 

		// Step 42 from 45, 47, 49, 55, 57 and 59 gives colour 3 in columns 3, 5, 7, 13, 15 and 17
		// on rows 2 to 10.
		i = 45;
		while (i <= 213) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 47;
		while (i <= 215) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 49;
		while (i <= 217) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 55;
		while (i <= 223) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 57;
		while (i <= 225) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 59;
		while (i <= 227) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		create_pole();
	}
	
	/// <summary>
	/// Stripes run down-right (step 22) on rows 0 to 5 and down-left (step 20) on rows 6 to 12, so
	/// each stripe bends between rows 5 and 6. Single writes add cells that no loop reaches.
	/// </summary>
	void sc01_init_level_75() {
		Pcntr.max_color = 3;
		
		// Step 20 goes down-left: 133, 153, ..., 253 runs from row 6 column 7 to row 12 column 1.
		i = 133;
		while (i <= 253) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 20;
		}
		
		i = 142;
		while (i <= 262) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 20;
		}
		
		i = 145;
		while (i <= 265) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 20;
		}
		
		// Step 22 goes down-right: 1, 23, ..., 111 runs from row 0 column 1 to row 5 column 6.
		i = 1;
		while (i <= 111) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 10;
		while (i <= 120) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 13;
		while (i <= 123) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		Pcntr.Buf_Index[127] = 1;
		
		Pcntr.Buf_Index[130] = 1;
		
		Pcntr.Buf_Index[136] = 1;
		
		Pcntr.Buf_Index[139] = 1;
		
		Pcntr.Buf_Index[196] = 1;
		
		Pcntr.Buf_Index[199] = 1;
		
		Pcntr.Buf_Index[208] = 1;
		
		Pcntr.Buf_Index[70] = 1;
		
		Pcntr.Buf_Index[73] = 1;
		
		Pcntr.Buf_Index[82] = 1;
		
		i = 132;
		while (i <= 252) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 20;
		}
		
		i = 135;
		while (i <= 255) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 20;
		}
		
		i = 141;
		while (i <= 261) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 20;
		}
		
		i = 144;
		while (i <= 264) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 20;
		}
		
		i = 0;
		while (i <= 110) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 3;
		while (i <= 113) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 9;
		while (i <= 119) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 12;
		while (i <= 122) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		Pcntr.Buf_Index[198] = 2;
		
		Pcntr.Buf_Index[207] = 2;
		
		Pcntr.Buf_Index[126] = 2;
		
		Pcntr.Buf_Index[129] = 2;
		
		Pcntr.Buf_Index[138] = 2;
		
		Pcntr.Buf_Index[72] = 2;
		
		Pcntr.Buf_Index[81] = 2;
		
		i = 134;
		while (i <= 254) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 20;
		}
		
		i = 140;
		while (i <= 260) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 20;
		}
		
		i = 143;
		while (i <= 263) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 20;
		}
		
		i = 2;
		while (i <= 112) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 8;
		while (i <= 118) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 11;
		while (i <= 121) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		Pcntr.Buf_Index[197] = 3;
		
		Pcntr.Buf_Index[206] = 3;
		
		Pcntr.Buf_Index[209] = 3;
		
		Pcntr.Buf_Index[128] = 3;
		
		Pcntr.Buf_Index[131] = 3;
		
		Pcntr.Buf_Index[137] = 3;
		
		Pcntr.Buf_Index[146] = 3;
		
		Pcntr.Buf_Index[71] = 3;
		
		Pcntr.Buf_Index[80] = 3;
		
		Pcntr.Buf_Index[83] = 3;
		
		create_pole();
	}

	/// <summary>
	/// Fills a checkerboard of 1 and then scatters 9 over it.
	/// </summary>
	void sc01_init_level_76() {
		Pcntr.max_color = 3;
		
		// Every even index gets 1, which forms a checkerboard because 21 is odd. Odd cells keep
		// their earlier values unless a 9 lands on them.
		i = 0;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		// Some of these 9 cells are odd indices the loop skipped, such as 237 and 249. Others are
		// even, such as 222, 172 and 22, and replace a 1.
		Pcntr.Buf_Index[237] = 9;
		
		Pcntr.Buf_Index[249] = 9;
		
		Pcntr.Buf_Index[211] = 9;
		
		Pcntr.Buf_Index[219] = 9;
		
		Pcntr.Buf_Index[222] = 9;
		
		Pcntr.Buf_Index[203] = 9;
		
		Pcntr.Buf_Index[169] = 9;
		
		Pcntr.Buf_Index[172] = 9;
		
		Pcntr.Buf_Index[179] = 9;
		
		Pcntr.Buf_Index[186] = 9;
		
		Pcntr.Buf_Index[159] = 9;
		
		Pcntr.Buf_Index[133] = 9;
		
		Pcntr.Buf_Index[141] = 9;
		
		Pcntr.Buf_Index[143] = 9;
		
		Pcntr.Buf_Index[108] = 9;
		
		Pcntr.Buf_Index[91] = 9;
		
		Pcntr.Buf_Index[96] = 9;
		
		Pcntr.Buf_Index[66] = 9;
		
		Pcntr.Buf_Index[79] = 9;
		
		Pcntr.Buf_Index[52] = 9;
		
		Pcntr.Buf_Index[22] = 9;
		
		Pcntr.Buf_Index[28] = 9;
		
		Pcntr.Buf_Index[39] = 9;
			
		create_pole();
	}
	
	/// <summary>
	/// Three groups of three rows (rows 1 to 3, 5 to 7 and 9 to 11), centred on column 10,
	/// alternate 1 and 2 along each row. Columns 0 to 5 and 15 to 20 hold side stripes of 2 and 3.
	/// </summary>
	void sc01_init_level_77() {
		Pcntr.max_color = 3;
		
		// Colour 1 takes the even offsets of each run; here 238, 240, 242 and 244 are row 11
		// columns 7 to 13. Colour 2 later fills the cells between them (239 to 243).
		i = 238;
		while (i <= 244) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 216;
		while (i <= 224) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 196;
		while (i <= 202) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 154;
		while (i <= 160) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 132;
		while (i <= 140) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 112;
		while (i <= 118) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 70;
		while (i <= 76) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 48;
		while (i <= 56) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 28;
		while (i <= 34) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 239;
		while (i <= 243) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 217;
		while (i <= 223) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 197;
		while (i <= 201) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 155;
		while (i <= 159) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 133;
		while (i <= 139) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 113;
		while (i <= 117) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 71;
		while (i <= 75) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 49;
		while (i <= 55) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 29;
		while (i <= 33) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		// Step 84 covers four rows: 1, 85, 169, 253 puts 2 in column 1 on rows 0, 4, 8 and 12. The
		// step-42 loops fill every other row of the neighbouring columns.
		i = 1;
		while (i <= 253) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 84;
		}

		i = 23;
		while (i <= 233) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 3;
		while (i <= 255) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 25;
		while (i <= 235) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 5;
		while (i <= 257) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 84;
		}
		
		i = 15;
		while (i <= 267) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 84;
		}
		
		i = 37;
		while (i <= 247) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 17;
		while (i <= 269) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 39;
		while (i <= 249) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 42;
		}
		
		i = 19;
		while (i <= 271) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 84;
		}
		
		// Colour 3 uses the same scheme shifted one column left, so in columns 0 to 5 and 15 to 20
		// its cells sit between the colour-2 cells.
		i = 0;
		while (i <= 252) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 84;
		}
		
		i = 22;
		while (i <= 232) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 2;
		while (i <= 254) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 24;
		while (i <= 234) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 4;
		while (i <= 256) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 84;
		}
		
		i = 16;
		while (i <= 268) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 84;
		}
		
		i = 38;
		while (i <= 248) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 18;
		while (i <= 270) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 40;
		while (i <= 250) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 42;
		}
		
		i = 20;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 84;
		}

		create_pole();
	}

	void sc01_init_level_78() {
		Pcntr.max_color = 3;
		
		// Even indices 66 to 206 get 1 and odd indices 67 to 205 get 3, a two-colour checkerboard
		// from row 3 column 3 to row 9 column 17. The cells that wrap into columns 0 to 2 and 18
		// to 20 are zeroed by the next loops.
		i = 66;
		while (i <= 206) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 67;
		while (i <= 205) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		// Step 21 from 0, 20, 1, 19, 2 and 18 zeroes columns 0 to 2 and 18 to 20. The row runs
		// after these zero rows 0 to 2 and 10 to 12.
		i = 0;
		while (i <= 252) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 21;
		}
		
		i = 20;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 21;
		}
		
		i = 1;
		while (i <= 253) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 21;
		}
		
		i = 19;
		while (i <= 271) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 21;
		}
		
		i = 2;
		while (i <= 254) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 21;
		}
		
		i = 18;
		while (i <= 270) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 21;
		}
		
		i = 252;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 231;
		while (i <= 251) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 210;
		while (i <= 230) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 0; 
		while (i <= 20) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 21;
		while (i <= 41) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 42;
		while (i <= 62) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		// Puts 2 back on the even indices of rows 12, 10, 2 and 0, over the zeros. Rows 1 and 11
		// stay 0.
		i = 252;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 210;
		while (i <= 230) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 42;
		while (i <= 62) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 0; 
		while (i <= 20) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		// Columns 0, 2, 18 and 20 of rows 4, 6 and 8 get 2; for example, 168 = 8 × 21 is row 8
		// column 0.
		Pcntr.Buf_Index[168] = 2;
		Pcntr.Buf_Index[170] = 2;
		Pcntr.Buf_Index[186] = 2;
		Pcntr.Buf_Index[188] = 2;
		Pcntr.Buf_Index[126] = 2;
		Pcntr.Buf_Index[128] = 2;
		Pcntr.Buf_Index[144] = 2;
		Pcntr.Buf_Index[146] = 2;
		Pcntr.Buf_Index[102] = 2;
		Pcntr.Buf_Index[104] = 2;
		Pcntr.Buf_Index[84] = 2;
		Pcntr.Buf_Index[86] = 2;
		
		
		create_pole();

	}
	
	void sc01_init_level_79() {
		Pcntr.max_color = 3;

		// Rows 11, 10, 2 and 1 alternate 1 and 2 across columns 1 to 19. In row 11, for example,
		// 232 to 250 (odd columns 1 to 19) get 1, and 233 to 249 between them get 2.
		i = 232;
		while (i <= 250) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 212;
		while (i <= 228) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 43;
		while (i <= 61) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 23;
		while (i <= 39) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		i = 233;
		while (i <= 249) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 211;
		while (i <= 229) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 170;
		while (i <= 186) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 148;
		while (i <= 166) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 106;
		while (i <= 124) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 86;
		while (i <= 102) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 44;
		while (i <= 60) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		i = 22;
		while (i <= 40) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 2;
		}
		
		// Rows 8, 7, 5 and 4 alternate 2 and 3 the same way. Rows 0, 3, 6, 9 and 12 are not
		// written.
		i = 169;
		while (i <= 187) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 149;
		while (i <= 165) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 107;
		while (i <= 123) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 85;
		while (i <= 103) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}

		// Step 20 runs down-left: 15, 35, ..., 255 goes from row 0 column 15 to row 12 column 3.
		// With the loops from 16 and 17, this lays a three-cell-wide band of 9 across the board,
		// over the colours.
		i = 15;
		while (i <= 255) {
			Pcntr.Buf_Index[i] = 9;
			i = i + 20;
		}
		
		i = 16;
		while (i <= 256) {
			Pcntr.Buf_Index[i] = 9;
			i = i + 20;
		}
		
		i = 17;
		while (i <= 257) {
			Pcntr.Buf_Index[i] = 9;
			i = i + 20;
		}
		
		create_pole();

	}
	
	void sc01_init_level_80() {
		Pcntr.max_color = 3;
		
		// Odd indices get 3 and even indices get 1, so all of 0 to 272 is a checkerboard before
		// any zeros are written.
		i = 1;
		while (i <= 271) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 2;
		}
		
		i = 0;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 2;
		}
		
		// A run can cross a row end. 248 to 254 clears row 11 columns 17 to 20 and row 12 columns
		// 0 to 2, and 18 to 24 below does the same where row 0 meets row 1.
		i = 248;
		while (i <= 254) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 270;
		while (i <= 272) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 231;
		while (i <= 234) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 211;
		while (i <= 214) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 226;
		while (i <= 229) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 205;
		while (i <= 207) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 191;
		while (i <= 193) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 176;
		while (i <= 180) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 92;
		while (i <= 96) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		// Single zeros cut holes in rows 4 to 8, in pairs such as 171 and 172.
		Pcntr.Buf_Index[171] = 0;
		
		Pcntr.Buf_Index[172] = 0;
		
		Pcntr.Buf_Index[184] = 0;
		
		Pcntr.Buf_Index[185] = 0;
		
		Pcntr.Buf_Index[155] = 0;
		
		Pcntr.Buf_Index[159] = 0;
		
		Pcntr.Buf_Index[134] = 0;
		
		Pcntr.Buf_Index[138] = 0;
		
		Pcntr.Buf_Index[113] = 0;
		
		Pcntr.Buf_Index[117] = 0;
		
		Pcntr.Buf_Index[100] = 0;
		
		Pcntr.Buf_Index[101] = 0;
		
		Pcntr.Buf_Index[87] = 0;
		
		Pcntr.Buf_Index[88] = 0;
		
		i = 65;
		while (i <= 67) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 79;
		while (i <= 81) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 58;
		while (i <= 61) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 43;
		while (i <= 46) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 38;
		while (i <= 41) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 18;
		while (i <= 24) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		i = 0;
		while (i <= 2) {
			Pcntr.Buf_Index[i] = 0;
			i = i + 1;
		}
		
		create_pole();

	}

	/// <summary>
	/// Fills the middle of the board with down-right stripes (step 22) of 1, 2 and 3. Start and end
	/// indices differ per stripe, so the stripes have different lengths.
	/// </summary>
	void sc01_init_level_81() {
		Pcntr.max_color = 3;

		// 136, 158, ..., 246 runs from row 6 column 10 to row 11 column 15.
		i = 136;
		while (i <= 246) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 116;
		while (i <= 226) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 96;
		while (i <= 206) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 76;
		while (i <= 186) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 56;
		while (i <= 166) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 36;
		while (i <= 146) {
			Pcntr.Buf_Index[i] = 1;
			i = i + 22;
		}
		
		i = 147;
		while (i <= 257) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 105;
		while (i <= 237) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 85;
		while (i <= 217) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 65;
		while (i <= 197) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 45;
		while (i <= 177) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 25;
		while (i <= 157) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 5;
		while (i <= 115) {
			Pcntr.Buf_Index[i] = 2;
			i = i + 22;
		}
		
		i = 126;
		while (i <= 236) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 106;
		while (i <= 216) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 86;
		while (i <= 196) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 66;
		while (i <= 176) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 46;
		while (i <= 156) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		// 26, 48, 70, 92, 114 is five cells, from row 1 column 5 to row 5 column 9.
		i = 26;
		while (i <= 114) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 179;
		while (i <= 267) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		// 137, 159, ..., 247 runs beside the colour-1 stripe 136 to 246, one column to its right.
		i = 137;
		while (i <= 247) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 95;
		while (i <= 227) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 75;
		while (i <= 207) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 55;
		while (i <= 187) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 35;
		while (i <= 167) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
		
		i = 15;
		while (i <= 125) {
			Pcntr.Buf_Index[i] = 3;
			i = i + 22;
		}
	
		create_pole();
	}

}
