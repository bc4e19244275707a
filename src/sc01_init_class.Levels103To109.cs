/*
 * Writes the starting board for levels 103 to 109 into Pcntr.Buf_Index, a flat array of 273 cells
 * in which cell (x, y) sits at y * 21 + x, the formula the nested loops of level 109 use. Each
 * level method sets Pcntr.max_color to 3 and fills cells with stepping loops whose stride picks
 * the shape: 1 walks a row, 2 hits every other index, 21 walks a column, 22 steps down and right,
 * and 20 steps down and left. A later write replaces an earlier one, so the order of passes
 * decides the value each cell ends with. Each method calls create_pole only after its last cell
 * write.
 */
using UnityEngine;

//기존 소스코드 앞에 sc숫자를 넣어 구분한다.
//숫자는 월드번호를 나타내니까
//sc0__init_class

public partial class sc01_init_class : MonoBehaviour {

	/// <summary>
	/// Three diagonal passes give every cell a colour from 1 to 3 that depends on (x - y) mod 3.
	/// Zero passes then cut out five full columns and short runs on rows 0 and 12.
	/// </summary>
	void sc01_init_level_103() //0a0b0c
	{
		Pcntr.max_color = 3;
		
		//0	
		i = 210;
		// A stride of 22 is one row down plus one column right, so each loop paints a down-right
		// diagonal. The starts 210, 147, 84 and 21 are column 0 at rows 10, 7, 4 and 1, and the
		// later starts are every third cell of row 0. For example, 210 = (0,10) goes to 232 =
		// (1,11) and then 254 = (2,12); the next step, 276, passes the bound.
		while (i <= 254) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 147;
		while (i <= 257) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 84;
		while (i <= 260) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 21;
		while (i <= 263) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 2;
		while (i <= 266) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 5;
		while (i <= 269) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 8;
		while (i <= 272) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 11;
		// Each end bound stops a diagonal at column 20. For example, 11 + 9 * 22 = 209 = (20,9).
		// One more step would reach 231, which is column 0 of row 11, so a looser bound would wrap
		// paint onto the left edge.
		while (i <= 209) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 14;
		while (i <= 146) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 17;
		while (i <= 83) { Pcntr.Buf_Index[i] = 1; i += 22; }
		// Cell (20,0) is a diagonal only one cell long, so it is set directly. Its x - y of 20
		// gives the same remainder mod 3 as the colour-1 starts at x = 2, 5 and so on.
		Pcntr.Buf_Index[20] = 1;
		
		//1
		i = 189;
		// The colour-2 starts are the colour-1 starts moved one row up along column 0 (189 is row
		// 9) and one column left along row 0. With the colour-3 pass, every cell is written
		// exactly once: row 0 reads 2,3,1,2,3,1 and row 1 reads 1,2,3.
		while (i <= 255) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 126;
		while (i <= 258) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 63;
		while (i <= 261) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 0;
		while (i <= 264) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 3;
		while (i <= 267) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 6;
		while (i <= 270) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 9;
		while (i <= 251) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 12;
		while (i <= 188) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 15;
		while (i <= 125) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 18;
		while (i <= 62) { Pcntr.Buf_Index[i] = 2; i += 22; }
		// Cell 252 is (0,12), the one-cell diagonal in the bottom-left corner.
		Pcntr.Buf_Index[252] = 2;
		
		//2	
		i = 231;
		while (i <= 253) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 168;
		while (i <= 256) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 105;
		while (i <= 259) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 42;
		while (i <= 262) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 1;
		while (i <= 265) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 4;
		while (i <= 268) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 7;
		while (i <= 271) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 10;
		while (i <= 230) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 13;
		while (i <= 167) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 16;
		while (i <= 104) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 19;
		// This loop writes 19 = (19,0) and then 41 = (20,1), the last diagonal that touches the
		// top edge.
		while (i <= 41) { Pcntr.Buf_Index[i] = 3; i += 22; }
		
		//3
		i = 3;
		// A stride of 21 stays in one column, so 3 through 255 clears all 13 rows of column 3, and
		// the next loops clear columns 7, 11, 15 and 19. These passes must come after the colour
		// passes, or the colours would fill the gaps back in.
		while (i <= 255) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 7;
		while (i <= 259) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 11;
		while (i <= 263) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 15;
		while (i <= 267) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 19;
		while (i <= 271) { Pcntr.Buf_Index[i] = 0; i += 21; }
		// Cells 256-258 and 264-266 are columns 4-6 and 12-14 of row 12. Cells 272 and 251 are
		// (20,12) and (20,11).
		Pcntr.Buf_Index[256] = 0; Pcntr.Buf_Index[257] = 0; Pcntr.Buf_Index[258] = 0;
		Pcntr.Buf_Index[264] = 0; Pcntr.Buf_Index[265] = 0; Pcntr.Buf_Index[266] = 0;
		Pcntr.Buf_Index[272] = 0; Pcntr.Buf_Index[251] = 0; Pcntr.Buf_Index[41] = 0;
		// Cells 41 and 20 are (20,1) and (20,0), and 12-14 and 4-6 clear on row 0 the same column
		// spans cleared on row 12.
		Pcntr.Buf_Index[20] = 0; 
		Pcntr.Buf_Index[12] = 0; Pcntr.Buf_Index[13] = 0; Pcntr.Buf_Index[14] = 0;
		Pcntr.Buf_Index[4] = 0; Pcntr.Buf_Index[5] = 0; Pcntr.Buf_Index[6] = 0;
		
		//pole
		create_pole();
		
	}//sc01-103
	
	/// <summary>
	/// Lays a checkerboard of 2, clears the border, places blocks of 3 and 1 in opposite corners,
	/// and then walls them off with 9.
	/// </summary>
	void sc01_init_level_104() //3e3h
	{
		Pcntr.max_color = 3;
		
		//2
		i = 0;
		// Because the row width 21 is odd, an index is even exactly when x + y is even, so this
		// pass writes a checkerboard. This method never writes cells where x + y is odd and y is
		// from 1 to 11 with x from 1 to 19, so those keep the value the buffer already held.
		while (i <= 272) { Pcntr.Buf_Index[i] = 2; i += 2; }
		//0
		i = 0;
		// Clears column 0 (0 to 252 by 21) and column 20 (20 to 272), and then rows 12 and 0 one
		// cell at a time.
		while (i <= 252) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 20;
		while (i <= 272) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 252;
		while (i <= 272) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 0;
		while (i <= 20) { Pcntr.Buf_Index[i] = 0; i++; }
		//1
		i = 170;
		// Cell 170 = (2,8), so these loops write 3 at x = 2, 4, 6 on rows 8 and 10 and at x = 1,
		// 3, 5, 7 on rows 9 and 11. Every one of these cells has an even x + y, so each 3 replaces
		// a 2 from the checkerboard.
		while (i <= 174) { Pcntr.Buf_Index[i] = 3; i += 2; }
		i = 190;
		while (i <= 196) { Pcntr.Buf_Index[i] = 3; i += 2; }
		i = 212;
		while (i <= 216) { Pcntr.Buf_Index[i] = 3; i += 2; }
		i = 232;
		while (i <= 238) { Pcntr.Buf_Index[i] = 3; i += 2; }
		i = 98;
		// The same shape with value 1 in the upper right: 98 = (14,4) and 34 = (13,1) cover rows 1
		// to 4 across columns 13 to 19.
		while (i <= 102) { Pcntr.Buf_Index[i] = 1; i += 2; }
		i = 76;
		while (i <= 82) { Pcntr.Buf_Index[i] = 1; i += 2; }
		i = 56;
		while (i <= 60) { Pcntr.Buf_Index[i] = 1; i += 2; }
		i = 34;
		while (i <= 40) { Pcntr.Buf_Index[i] = 1; i += 2; }
		//3
		i = 147;
		// Row 7 gets columns 0-8 and row 5 gets columns 12-20. Then column 8 gets rows 8-12 (176
		// to 260) and column 12 gets rows 0-4 (12 to 96). These writes come after the border
		// clear, so 9 replaces the 0 at (0,7), (20,5), (8,12) and (12,0). In this level, 9 lies
		// outside the range 1 to 3.
		while (i <= 155) { Pcntr.Buf_Index[i] = 9; i++; }
		i = 117;
		while (i <= 125) { Pcntr.Buf_Index[i] = 9; i++; }
		i = 176;
		while (i <= 260) { Pcntr.Buf_Index[i] = 9; i += 21; }
		i = 12;
		while (i <= 96) { Pcntr.Buf_Index[i] = 9; i += 21; }

		//pole
		create_pole();
		
	}//sc01-104
	
	
	/// <summary>
	/// Uses the same diagonal colour fill as level 103, then clears a frame and a set of crossing
	/// diagonal lines.
	/// </summary>
	void sc01_init_level_105() //41050
	{
		Pcntr.max_color = 3;		
		//0	
		i = 210;
		while (i <= 254) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 147;
		while (i <= 257) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 84;
		while (i <= 260) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 21;
		while (i <= 263) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 2;
		while (i <= 266) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 5;
		while (i <= 269) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 8;
		while (i <= 272) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 11;
		while (i <= 209) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 14;
		while (i <= 146) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 17;
		while (i <= 83) { Pcntr.Buf_Index[i] = 1; i += 22; }
		Pcntr.Buf_Index[20] = 1;
		
		//1
		i = 189;
		while (i <= 255) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 126;
		while (i <= 258) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 63;
		while (i <= 261) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 0;
		while (i <= 264) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 3;
		while (i <= 267) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 6;
		while (i <= 270) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 9;
		while (i <= 251) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 12;
		while (i <= 188) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 15;
		while (i <= 125) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 18;
		while (i <= 62) { Pcntr.Buf_Index[i] = 2; i += 22; }
		Pcntr.Buf_Index[252] = 2;
		
		//2	
		i = 231;
		while (i <= 253) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 168;
		while (i <= 256) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 105;
		while (i <= 259) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 42;
		while (i <= 262) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 1;
		while (i <= 265) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 4;
		while (i <= 268) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 7;
		while (i <= 271) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 10;
		while (i <= 230) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 13;
		while (i <= 167) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 16;
		while (i <= 104) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 19;
		while (i <= 41) { Pcntr.Buf_Index[i] = 3; i += 22; }
	
		//3
		i = 21;
		// Clears columns 0 and 20 for rows 1 to 11, then row 0 (4 to 16) and row 12 (256 to 268)
		// for columns 4 to 16.
		while (i <= 231) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 41;
		while (i <= 251) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 4;
		while (i <= 16) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 256;
		while (i <= 268) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 26;
		// Cell 26 = (5,1) runs down-right to 268 = (16,12).
		while (i <= 268) { Pcntr.Buf_Index[i] = 0; i += 22; }
		
		// Cell 36 = (15,1) steps 20 at a time down-left to 256 = (4,12), crossing the previous
		// line.
		i = 36;
		while (i <= 256) { Pcntr.Buf_Index[i] = 0; i += 20; }
		i = 43;
		// Short down-right pieces: 43 = (1,2) to 131 = (5,6), 64 = (1,3) to 130 = (4,6), and 27 =
		// (6,1) to 115 = (10,5).
		while (i <= 131) { Pcntr.Buf_Index[i] = 0; i += 22; }
		i = 64;
		while (i <= 130) { Pcntr.Buf_Index[i] = 0; i += 22; }
		i = 27;
		while (i <= 115) { Pcntr.Buf_Index[i] = 0; i += 22; }
		
		// Cell 157 = (10,7) runs to 245 = (14,11). Cells 141 = (15,6) and 142 = (16,6) run to
		// (19,10) and (19,9).
		i = 157;
		while (i <= 245) { Pcntr.Buf_Index[i] = 0; i += 22; }
		i = 141;
		while (i <= 229) { Pcntr.Buf_Index[i] = 0; i += 22; }
		i = 142;
		while (i <= 208) { Pcntr.Buf_Index[i] = 0; i += 22; }
		
		// Down-left pieces: 157 = (10,7) to 237 = (6,11), 61 = (19,2) to 141 = (15,6), 82 = (19,3)
		// to 142 = (16,6), and 35 = (14,1) to 115 = (10,5). Each one ends at a cell that an
		// earlier loop also clears.
		i = 157;
		while (i <= 237) { Pcntr.Buf_Index[i] = 0; i += 20; }
		i = 61;
		while (i <= 141) { Pcntr.Buf_Index[i] = 0; i += 20; }
		i = 82;
		while (i <= 142) { Pcntr.Buf_Index[i] = 0; i += 20; }
		i = 35;
		while (i <= 115) { Pcntr.Buf_Index[i] = 0; i += 20; }
		
		// These start at 130 and 131, the end cells of the 64 and 43 loops, and run down-left to
		// (1,9) and (1,10).
		i = 130;
		while (i <= 190) { Pcntr.Buf_Index[i] = 0; i += 20; }
		i = 131;
		while (i <= 211) { Pcntr.Buf_Index[i] = 0; i += 20; }
		
		//pole
		create_pole();
	}
	
	/// <summary>
	/// Fills the whole grid with a two-value checkerboard, then cuts out 2-by-2 holes and a few
	/// short runs near the left edge.
	/// </summary>
	void sc01_init_level_106() //50458
	{
		Pcntr.max_color = 3; 
		
		//1
		i = 0;
		// Even indices get 3 and the odd ones up to 271 get 1, so every cell is written: 3 where x
		// + y is even and 1 elsewhere.
		while (i <= 272) { Pcntr.Buf_Index[i] = 3; i += 2; }
		
		//2
		i = 1;
		while (i <= 271) { Pcntr.Buf_Index[i] = 1; i += 2; }
		
		//0
		i = 168;
		// Cell 168 = (0,8), so these clear columns 0 to 4 on rows 8, 7, 5 and 4.
		while (i <= 172) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 147;
		while (i <= 151) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 105;
		while (i <= 109) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 84;
		while (i <= 88) { Pcntr.Buf_Index[i] = 0; i++; }
		
		// These cells are (2,12), (3,12), (6,12), (7,12), (10,12) and (11,12). With 233 to 242 on
		// row 11, they make 2-by-2 holes at columns 2-3, 6-7 and 10-11.
		Pcntr.Buf_Index[254] = 0; Pcntr.Buf_Index[255] = 0;
		Pcntr.Buf_Index[258] = 0; Pcntr.Buf_Index[259] = 0;
		Pcntr.Buf_Index[262] = 0; Pcntr.Buf_Index[263] = 0;
		
		Pcntr.Buf_Index[233] = 0; Pcntr.Buf_Index[234] = 0;
		Pcntr.Buf_Index[237] = 0; Pcntr.Buf_Index[238] = 0;
		Pcntr.Buf_Index[241] = 0; Pcntr.Buf_Index[242] = 0;
		
		// Cells 48, 49, 52 and 53 are (6,2), (7,2), (10,2) and (11,2). The next lines clear the
		// same columns on row 1, and columns 2-3, 6-7 and 10-11 on row 0.
		Pcntr.Buf_Index[48] = 0; Pcntr.Buf_Index[49] = 0;
		Pcntr.Buf_Index[52] = 0; Pcntr.Buf_Index[53] = 0;
		
		Pcntr.Buf_Index[23] = 0; Pcntr.Buf_Index[24] = 0;
		Pcntr.Buf_Index[27] = 0; Pcntr.Buf_Index[28] = 0;
		Pcntr.Buf_Index[31] = 0; Pcntr.Buf_Index[32] = 0;
		
		Pcntr.Buf_Index[10] = 0; Pcntr.Buf_Index[11] = 0;
		Pcntr.Buf_Index[7] = 0; Pcntr.Buf_Index[6] = 0;
		Pcntr.Buf_Index[3] = 0; Pcntr.Buf_Index[2] = 0;
		
		//pole
		create_pole();
	}
	
	/// <summary>
	/// Uses the level-103 colour fill, then clears the outlines of rectangles in the top, middle
	/// and bottom bands.
	/// </summary>
	void sc01_init_level_107() //60758
	{
		Pcntr.max_color = 3; 
		
		//0
		i = 210;
		while (i <= 254) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 147;
		while (i <= 257) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 84;
		while (i <= 260) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 21;
		while (i <= 263) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 2;
		while (i <= 266) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 5;
		while (i <= 269) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 8;
		while (i <= 272) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 11;
		while (i <= 209) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 14;
		while (i <= 146) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 17;
		while (i <= 83) { Pcntr.Buf_Index[i] = 1; i += 22; }
		Pcntr.Buf_Index[20] = 1;
		
		//1
		i = 189;
		while (i <= 255) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 126;
		while (i <= 258) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 63;
		while (i <= 261) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 0;
		while (i <= 264) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 3;
		while (i <= 267) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 6;
		while (i <= 270) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 9;
		while (i <= 251) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 12;
		while (i <= 188) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 15;
		while (i <= 125) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 18;
		while (i <= 62) { Pcntr.Buf_Index[i] = 2; i += 22; }
		Pcntr.Buf_Index[252] = 2;
		
		//2	
		i = 231;
		while (i <= 253) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 168;
		while (i <= 256) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 105;
		while (i <= 259) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 42;
		while (i <= 262) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 1;
		while (i <= 265) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 4;
		while (i <= 268) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 7;
		while (i <= 271) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 10;
		while (i <= 230) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 13;
		while (i <= 167) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 16;
		while (i <= 104) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 19;
		while (i <= 41) { Pcntr.Buf_Index[i] = 3; i += 22; }
	
		//leftR
		i = 256;
		// Row 12, columns 4-10 and 13-19.
		while (i <= 262) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 265;
		while (i <= 271) { Pcntr.Buf_Index[i] = 0; i++; }
		
		// Row 9 is cleared at columns 0-5, 9-14 and 18-20. The loops at 102, 93 and 84 clear the
		// same spans on row 4.
		i = 189;
		while (i <= 194) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 198;
		while (i <= 203) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 207;
		while (i <= 209) { Pcntr.Buf_Index[i] = 0; i++; }
		
		i = 102;
		while (i <= 104) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 93;
		while (i <= 98) { Pcntr.Buf_Index[i] = 0; i++; }
		i = 84;
		while (i <= 89) { Pcntr.Buf_Index[i] = 0; i++; }
		
		// Row 0, columns 13-19; the next loop clears columns 4-10, matching row 12.
		i = 13;
		while (i <= 19) { Pcntr.Buf_Index[i] = 0; i++; }

		//rightR
		i = 4;
		while (i <= 10) { Pcntr.Buf_Index[i] = 0; i++; }
		
		// Cells 214 = (4,10) and 235 = (4,11) start the sides at columns 4, 10, 13 and 19 for rows
		// 10 and 11. They join the cleared spans on row 9 and row 12.
		Pcntr.Buf_Index[214] = 0; Pcntr.Buf_Index[235] = 0;
		Pcntr.Buf_Index[220] = 0; Pcntr.Buf_Index[241] = 0;
		Pcntr.Buf_Index[223] = 0; Pcntr.Buf_Index[244] = 0;
		Pcntr.Buf_Index[229] = 0; Pcntr.Buf_Index[250] = 0;
		
		// The same four columns on row 3, and in the next lines on rows 2 and 1, join row 0 to row
		// 4.
		Pcntr.Buf_Index[67] = 0; Pcntr.Buf_Index[73] = 0;
		Pcntr.Buf_Index[76] = 0; Pcntr.Buf_Index[82] = 0;
		
		Pcntr.Buf_Index[46] = 0; Pcntr.Buf_Index[52] = 0;
		Pcntr.Buf_Index[55] = 0; Pcntr.Buf_Index[61] = 0;
		
		Pcntr.Buf_Index[25] = 0; Pcntr.Buf_Index[31] = 0;
		Pcntr.Buf_Index[34] = 0; Pcntr.Buf_Index[40] = 0;
		
		
		// Cell 105 = (0,5) runs down a column to 168 = (0,8). The other starts are rows 5 to 8 of
		// columns 5, 9, 14 and 18, and they join row 4 to row 9.
		i = 105;
		while (i <= 168) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 110;
		while (i <= 173) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 114;
		while (i <= 177) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 119;
		while (i <= 182) { Pcntr.Buf_Index[i] = 0; i += 21; }
		i = 123;
		while (i <= 186) { Pcntr.Buf_Index[i] = 0; i += 21; }
		
		//pole
		create_pole();
	}
		
	
	/// <summary>
	/// Does not fill the whole grid. Only the diagonal stripes and single cells below are written,
	/// and every other cell keeps its earlier value.
	/// </summary>
	void sc01_init_level_108() //70858
	{
		Pcntr.max_color = 3; 
		
		//0
		i = 71;
		// Cell 71 = (8,3) steps down-left to 191 = (2,9), and 81 = (18,3) steps to 201 = (12,9).
		while (i <= 191) { Pcntr.Buf_Index[i] = 1; i += 20; }
		i = 81;
		while (i <= 201) { Pcntr.Buf_Index[i] = 1; i += 20; }
		i = 213;
		// Short down-right runs: 213 = (3,10) to 257 = (5,12) and 223 = (13,10) to 267 = (15,12).
		// The loops at 5 and 15 do the same on rows 0 to 2.
		while (i <= 257) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 223;
		while (i <= 267) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 5;
		while (i <= 49) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 15;
		while (i <= 59) { Pcntr.Buf_Index[i] = 1; i += 22; }
		
		//1
		i = 72;
		// Cell 72 = (9,3) lies just right of 71, so each 2 stripe runs beside a 1 stripe. Cell 67
		// = (4,3) ends at 147 = (0,7).
		while (i <= 192) { Pcntr.Buf_Index[i] = 2; i += 20; }
		i = 77;
		while (i <= 197) { Pcntr.Buf_Index[i] = 2; i += 20; }
		i = 82;
		while (i <= 202) { Pcntr.Buf_Index[i] = 2; i += 20; }
		i = 67;
		while (i <= 147) { Pcntr.Buf_Index[i] = 2; i += 20; }
		
		// Cells 231 = (0,11) and 253 = (1,12) continue the 67 stripe down to the bottom edge.
		Pcntr.Buf_Index[231] = 2; Pcntr.Buf_Index[253] = 2;
		Pcntr.Buf_Index[229] = 2; Pcntr.Buf_Index[251] = 2;
		Pcntr.Buf_Index[207] = 2;
		Pcntr.Buf_Index[187] = 2;
		Pcntr.Buf_Index[167] = 2;
		Pcntr.Buf_Index[45] = 2; Pcntr.Buf_Index[23] = 2;
		Pcntr.Buf_Index[28] = 2; Pcntr.Buf_Index[50] = 2;
		Pcntr.Buf_Index[33] = 2; Pcntr.Buf_Index[55] = 2;
		Pcntr.Buf_Index[38] = 2; Pcntr.Buf_Index[60] = 2;
		Pcntr.Buf_Index[11] = 2; Pcntr.Buf_Index[16] = 2;
		Pcntr.Buf_Index[6] = 2; Pcntr.Buf_Index[1] = 2;
		
		//2
		i = 76;
		// Cell 76 = (13,3) runs to 196 = (7,9), 146 = (20,6) runs to 206 = (17,9), and 66 = (3,3)
		// runs to 126 = (0,6).
		while (i <= 196) { Pcntr.Buf_Index[i] = 3; i += 20; }
		i = 146;
		while (i <= 206) { Pcntr.Buf_Index[i] = 3; i += 20; }
		i = 66;
		while (i <= 126) { Pcntr.Buf_Index[i] = 3; i += 20; }
		
		Pcntr.Buf_Index[228] = 3; Pcntr.Buf_Index[250] = 3; Pcntr.Buf_Index[272] = 3;
		Pcntr.Buf_Index[218] = 3; Pcntr.Buf_Index[240] = 3; Pcntr.Buf_Index[262] = 3;
		Pcntr.Buf_Index[252] = 3;
		
		//3
		Pcntr.Buf_Index[214] = 2; Pcntr.Buf_Index[236] = 2; Pcntr.Buf_Index[258] = 2;
		// Cell 219 = (9,10) runs down-right to (11,12), and 224 = (14,10) sits just right of the 1
		// run starting at 223. The line above does the same beside 213.
		Pcntr.Buf_Index[219] = 2; Pcntr.Buf_Index[241] = 2; Pcntr.Buf_Index[263] = 2;
		Pcntr.Buf_Index[224] = 2; Pcntr.Buf_Index[246] = 2; Pcntr.Buf_Index[268] = 2;
		// Cells 22 and 44 are (1,1) and (2,2). Cells 10, 32 and 54 are (10,0), (11,1) and (12,2),
		// and 20 and 0 are the top corners.
		Pcntr.Buf_Index[22] = 3; Pcntr.Buf_Index[44] = 3;
		Pcntr.Buf_Index[10] = 3; Pcntr.Buf_Index[32] = 3; Pcntr.Buf_Index[54] = 3;
		Pcntr.Buf_Index[20] = 3; Pcntr.Buf_Index[0] = 3;
		
		
		//pole
		create_pole();
		
	}
	
	/// <summary>
	/// Uses the level-103 colour fill, then clears the corners and a thick diagonal band.
	/// </summary>
	void sc01_init_level_109() //800afb
	{
		Pcntr.max_color = 3; 
		
		//0	
		i = 210;
		while (i <= 254) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 147;
		while (i <= 257) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 84;
		while (i <= 260) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 21;
		while (i <= 263) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 2;
		while (i <= 266) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 5;
		while (i <= 269) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 8;
		while (i <= 272) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 11;
		while (i <= 209) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 14;
		while (i <= 146) { Pcntr.Buf_Index[i] = 1; i += 22; }
		i = 17;
		while (i <= 83) { Pcntr.Buf_Index[i] = 1; i += 22; }
		Pcntr.Buf_Index[20] = 1;
		
		//1
		i = 189;
		while (i <= 255) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 126;
		while (i <= 258) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 63;
		while (i <= 261) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 0;
		while (i <= 264) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 3;
		while (i <= 267) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 6;
		while (i <= 270) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 9;
		while (i <= 251) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 12;
		while (i <= 188) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 15;
		while (i <= 125) { Pcntr.Buf_Index[i] = 2; i += 22; }
		i = 18;
		while (i <= 62) { Pcntr.Buf_Index[i] = 2; i += 22; }
		Pcntr.Buf_Index[252] = 2;
		
		//2	
		i = 231;
		while (i <= 253) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 168;
		while (i <= 256) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 105;
		while (i <= 259) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 42;
		while (i <= 262) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 1;
		while (i <= 265) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 4;
		while (i <= 268) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 7;
		while (i <= 271) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 10;
		while (i <= 230) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 13;
		while (i <= 167) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 16;
		while (i <= 104) { Pcntr.Buf_Index[i] = 3; i += 22; }
		i = 19;
		while (i <= 41) { Pcntr.Buf_Index[i] = 3; i += 22; }
		
		
		y = 9;
		// The index is computed as y * 21 + x, so this clears the 4-by-4 block at x 0-3 and y
		// 9-12, from 189 to 255.
		while (y <= 12) { x = 0; while (x <= 3) { i = y * 21 + x; Pcntr.Buf_Index[i] = 0; x++; } y++; }
		y = 0;
		// The top-right 4-by-4 block: x 17-20 and y 0-3, from 17 to 83.
		while (y <= 3) { x = 17; while (x <= 20) { i = y * 21 + x; Pcntr.Buf_Index[i] = 0; x++; } y++; }
		
		
		// Cells 270-272 and 249-251 are columns 18-20 of rows 12 and 11. Cells 21-23 and 0-2 are
		// columns 0-2 of rows 1 and 0.
		Pcntr.Buf_Index[270] = 0; Pcntr.Buf_Index[271] = 0; Pcntr.Buf_Index[272] = 0;
		Pcntr.Buf_Index[249] = 0; Pcntr.Buf_Index[250] = 0; Pcntr.Buf_Index[251] = 0;
		Pcntr.Buf_Index[22] = 0; Pcntr.Buf_Index[21] = 0; Pcntr.Buf_Index[23] = 0;
		Pcntr.Buf_Index[0] = 0; Pcntr.Buf_Index[1] = 0; Pcntr.Buf_Index[2] = 0;
		
 		// Cell 48 = (6,2) runs down-right to 224 = (14,10), and 49 runs one column to its right,
 		// so together they clear a diagonal two cells wide.
 		i=48; while (i <= 224) { Pcntr.Buf_Index[i] = 0; i += 22; }
 		i=49; while (i <= 225) { Pcntr.Buf_Index[i] = 0; i += 22; }
 		i=56; while (i <= 216) { Pcntr.Buf_Index[i] = 0; i += 22; }
 		i=57; while (i <= 217) { Pcntr.Buf_Index[i] = 0; i += 22; }
	
		
		//pole
		create_pole();
	}//109
	
	

}
