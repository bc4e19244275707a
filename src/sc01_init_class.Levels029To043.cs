/*
 * Fills the shared Pcntr.Buf_Index buffer with a starting layout for each of levels 29 to 43, then
 * calls create_pole, so every write in a method must come before that call. The buffer is read as
 * a 21-by-13 grid with index = y*21 + x, as level 37 computes it, so indices run 0 to 272. A step
 * of 1 walks along a row, 21 walks down a column, and 22 and 20 walk the two diagonals. Each
 * method sets Pcntr.max_color, lays down colours 1 to max_color, then overwrites chosen cells with
 * 0 or 9. Where writes overlap the later one wins, so the order of steps decides the final layout.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour {


/// <summary>
/// Splits the board by index. Even cells from 0 to 188 get colour 2; 188 = 8*21 + 20 ends row 8.
/// Even cells from 190 to 272, which lie in rows 9 to 12, get colour 1.
/// </summary>
void sc01_init_level_29()
{
	
	Pcntr.max_color = 2;
	
	for(i=0; i<=188; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	for(i=190; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	create_pole();
}



void sc01_init_level_30()
{
	
	Pcntr.max_color = 2;
	
	// The width 21 is odd, so index parity equals (x + y) parity and filling by even and odd index
	// gives a true checkerboard. For example, cell 0 at (0,0) gets colour 1 and cell 21 at (0,1)
	// in the next row gets colour 2.
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	// Each run of four clears columns 0 to 3 or 17 to 20 in row 6 or row 7; for example, 126 =
	// 6*21 + 0 and 164 = 7*21 + 17.
	for(i=147; i<=150; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=126; i<=129; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=143; i<=146; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=164; i<=167; i++) Pcntr.Buf_Index[i] = 0;       
	
	// Step 21 keeps the column fixed, so 10, 31, ..., 262 clears column 10 in all 13 rows.
	for(i=10; i<=262; i+=21) Pcntr.Buf_Index[i] = 0;

	Pcntr.Buf_Index[256] = 0;
	Pcntr.Buf_Index[257] = 0; 
	Pcntr.Buf_Index[258] = 0; 
	
	Pcntr.Buf_Index[266] = 0;
	Pcntr.Buf_Index[267] = 0; 
	Pcntr.Buf_Index[268] = 0; 

	Pcntr.Buf_Index[235] = 0;
	Pcntr.Buf_Index[236] = 0; 
	Pcntr.Buf_Index[237] = 0; 
	
	Pcntr.Buf_Index[245] = 0;
	Pcntr.Buf_Index[246] = 0; 
	Pcntr.Buf_Index[247] = 0; 

	Pcntr.Buf_Index[210] = 0;
	Pcntr.Buf_Index[211] = 0; 

	Pcntr.Buf_Index[229] = 0;
	Pcntr.Buf_Index[230] = 0; 

	Pcntr.Buf_Index[189] = 0;
	Pcntr.Buf_Index[190] = 0; 

	Pcntr.Buf_Index[208] = 0;
	Pcntr.Buf_Index[209] = 0; 

	Pcntr.Buf_Index[84] = 0;
	Pcntr.Buf_Index[85] = 0; 

	Pcntr.Buf_Index[82] = 0;
	Pcntr.Buf_Index[83] = 0; 

	// Consecutive indices wrap at the row end: 61 and 62 are row 2, columns 19 and 20, while 63
	// and 64 are row 3, columns 0 and 1.
	Pcntr.Buf_Index[61] = 0;
	Pcntr.Buf_Index[62] = 0; 
	Pcntr.Buf_Index[63] = 0; 
	Pcntr.Buf_Index[64] = 0; 

	Pcntr.Buf_Index[25] = 0;
	Pcntr.Buf_Index[26] = 0; 
	Pcntr.Buf_Index[27] = 0; 
	
	Pcntr.Buf_Index[35] = 0;
	Pcntr.Buf_Index[36] = 0; 
	Pcntr.Buf_Index[37] = 0; 

	Pcntr.Buf_Index[14] = 0;
	Pcntr.Buf_Index[15] = 0; 
	Pcntr.Buf_Index[16] = 0; 
	
	Pcntr.Buf_Index[4] = 0;
	Pcntr.Buf_Index[5] = 0; 
	Pcntr.Buf_Index[6] = 0; 

	
	create_pole();
}



void sc01_init_level_31()
{
	
	Pcntr.max_color = 2;
	
	// Uses the same checkerboard as level 30 with the colours swapped, so even cells get 2 and odd
	// cells get 1.
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	// Runs of five centred on column 10: 260 to 264 is row 12, columns 8 to 12, and the 155, 113
	// and 8 runs do the same in rows 7, 5 and 0. The 133 to 139 run widens row 6 to columns 7 to
	// 13.
	for(i=260; i<=264; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=155; i<=159; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=133; i<=139; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=113; i<=117; i++) Pcntr.Buf_Index[i] = 0; 
	for(i=8; i<=12; i++) Pcntr.Buf_Index[i] = 0;     
	// These runs cross row ends and cut notches at the side edges. For example, 124 to 128 clears
	// row 5, columns 19 and 20, plus row 6, columns 0 to 2, and 144 to 148 clears row 6, columns
	// 18 to 20, plus row 7, columns 0 and 1.
	for(i=124; i<=128; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=144; i<=148; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=166; i<=168; i++) Pcntr.Buf_Index[i] = 0;  
	for(i=104; i<=106; i++) Pcntr.Buf_Index[i] = 0;  
	
	Pcntr.Buf_Index[84] = 0;
	
	Pcntr.Buf_Index[188] = 0;

	// Each group of four clears columns 8, 9, 11 and 12 of one row (239 = 11*21 + 8), leaving
	// column 10 coloured between them.
	Pcntr.Buf_Index[239] = 0;
	Pcntr.Buf_Index[240] = 0;
	Pcntr.Buf_Index[242] = 0;
	Pcntr.Buf_Index[243] = 0;

	Pcntr.Buf_Index[218] = 0;
	Pcntr.Buf_Index[219] = 0;  
	Pcntr.Buf_Index[221] = 0;  
	Pcntr.Buf_Index[222] = 0;  

	Pcntr.Buf_Index[50] = 0;
	Pcntr.Buf_Index[51] = 0;  
	Pcntr.Buf_Index[53] = 0;  
	Pcntr.Buf_Index[54] = 0;  

	Pcntr.Buf_Index[29] = 0;
	Pcntr.Buf_Index[30] = 0;  
	Pcntr.Buf_Index[32] = 0;  
	Pcntr.Buf_Index[33] = 0;  

	create_pole();
}



void sc01_init_level_32()
{
	
	Pcntr.max_color = 2;
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	// Runs of four clear columns 0 to 3 and 17 to 20 in rows 5 and 7, and 133 to 139 clears row 6,
	// columns 7 to 13.
	for(i=105; i<=108; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=122; i<=125; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=133; i<=139; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=147; i<=150; i++) Pcntr.Buf_Index[i] = 0;       
	for(i=164; i<=167; i++) Pcntr.Buf_Index[i] = 0;       
	
	// Step 3 clears every third column (1, 4, ..., 19) of one row; for example, 190 = 9*21 + 1 and
	// 208 = 9*21 + 19. These four loops cover rows 9 to 12, and the next four cover rows 3 down to
	// 0.
	for(i=190; i<=208; i+=3) Pcntr.Buf_Index[i] = 0;
	for(i=211; i<=229; i+=3) Pcntr.Buf_Index[i] = 0;
	for(i=232; i<=250; i+=3) Pcntr.Buf_Index[i] = 0;
	for(i=253; i<=271; i+=3) Pcntr.Buf_Index[i] = 0;
	
	for(i=64; i<=82; i+=3) Pcntr.Buf_Index[i] = 0;
	for(i=43; i<=61; i+=3) Pcntr.Buf_Index[i] = 0;
	for(i=22; i<=40; i+=3) Pcntr.Buf_Index[i] = 0;
	for(i=1; i<=19; i+=3) Pcntr.Buf_Index[i] = 0;
	
	create_pole();
}



void sc01_init_level_33()
{
	
	Pcntr.max_color = 2;
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	
	// The four border loops together clear the whole outer ring: columns 0 and 20 and rows 0 and
	// 12. Corner cells are hit by two loops, and both store 0.
	for(i=0; i<=252; i+=21) { // col 1
		Pcntr.Buf_Index[i] = 0;      
	}
	
	for(i=20; i<=272; i+=21) { // col 2
		Pcntr.Buf_Index[i] = 0;      
	}
	
	for(i=252; i<=272; i++) { // row top
		Pcntr.Buf_Index[i] = 0;      
	}
	
	for(i=0; i<=20; i++) { // row bottom
		Pcntr.Buf_Index[i] = 0;      
	}

	// The 31 cells set to 9 from here on all lie inside the ring, in rows 1 to 11 and columns 1 to
	// 19, so the cleared border stays intact. For example, 235 is row 11, column 4 and 28 is row
	// 1, column 7.
	Pcntr.Buf_Index[235] = 9;
	Pcntr.Buf_Index[245] = 9;
	
	Pcntr.Buf_Index[217] = 9;
	Pcntr.Buf_Index[221] = 9;
	Pcntr.Buf_Index[226] = 9;
	
	Pcntr.Buf_Index[208] = 9;
	Pcntr.Buf_Index[198] = 9;
	Pcntr.Buf_Index[191] = 9;
	
	Pcntr.Buf_Index[181] = 9;
	Pcntr.Buf_Index[183] = 9;
	Pcntr.Buf_Index[172] = 9;
	Pcntr.Buf_Index[174] = 9;
	
	Pcntr.Buf_Index[149] = 9;
	Pcntr.Buf_Index[156] = 9;
	Pcntr.Buf_Index[158] = 9;
	Pcntr.Buf_Index[164] = 9;

	Pcntr.Buf_Index[133] = 9;

	Pcntr.Buf_Index[109] = 9;
	Pcntr.Buf_Index[115] = 9;
	Pcntr.Buf_Index[119] = 9;

	Pcntr.Buf_Index[121] = 9;
	
	Pcntr.Buf_Index[103] = 9;
	Pcntr.Buf_Index[96] = 9;
	Pcntr.Buf_Index[90] = 9;

	Pcntr.Buf_Index[71] = 9;
	Pcntr.Buf_Index[65] = 9;
	Pcntr.Buf_Index[60] = 9;
	Pcntr.Buf_Index[57] = 9;
	Pcntr.Buf_Index[53] = 9;
	Pcntr.Buf_Index[46] = 9;
	Pcntr.Buf_Index[28] = 9;

	create_pole();
}




void sc01_init_level_34()
{
	
	Pcntr.max_color = 2;
	
	// The two base loops write disjoint cells, so running the odd loop first gives the same
	// result.
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	// Row 0 loses its odd cells, which hold colour 2. Row 12 loses its even cells (252 = 12*21 is
	// even), which hold colour 1.
	for(i=1; i<=19; i+=2) Pcntr.Buf_Index[i] = 0;        
	for(i=252; i<=272; i+=2) Pcntr.Buf_Index[i] = 0;       
	
	// Clears columns 0 and 20 in rows 4 to 8, since 84 = 4*21 and 104 = 4*21 + 20.
	for(i=84; i<=168; i+=21) Pcntr.Buf_Index[i] = 0;
	for(i=104; i<=188; i+=21) Pcntr.Buf_Index[i] = 0;

	// Step 20 moves one row on and one column back, so 133, 153, 173, 193 runs from row 6, column
	// 7 to row 9, column 4. Together with the 134 loop this makes a two-wide diagonal of 9s. The
	// 78 and 79 loops build a second one starting at row 3, columns 15 and 16.
	for(i=133; i<=193; i+=20) Pcntr.Buf_Index[i] = 9;
	for(i=134; i<=194; i+=20) Pcntr.Buf_Index[i] = 9;

	for(i=78; i<=138; i+=20) Pcntr.Buf_Index[i] = 9;
	for(i=79; i<=139; i+=20) Pcntr.Buf_Index[i] = 9;
	
	create_pole();
}



void sc01_init_level_35()
{
	
	Pcntr.max_color = 2;
	
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	// Rows 12 and 0 are cleared only in columns 0 to 5.
	for(i=252; i<=257; i++){ // row top
		Pcntr.Buf_Index[i] = 0;      
	}
	
	for(i=0; i<=5; i++) { // row bottom
		Pcntr.Buf_Index[i] = 0;      
	}

	// Column 0 is cleared in rows 1 to 4 and 8 to 11, so rows 5 to 7 keep their colours there.
	for(i=21; i<=84; i+=21) Pcntr.Buf_Index[i] = 0;
	for(i=168; i<=231; i+=21) Pcntr.Buf_Index[i] = 0;

	// Column 20 becomes 9 in all 13 rows, from 20 to 272 = 12*21 + 20.
	for(i=20; i<=272; i+=21) 
	{
			  Pcntr.Buf_Index[i] = 9; 
	}


	create_pole();
}





void sc01_init_level_36()
{
	
	Pcntr.max_color = 2;
	
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	// Step 22 moves one row and one column forward, so 0, 22, 44, 66 is the diagonal from (0,0) to
	// (3,3). The loops starting at 1 and 2 shift it by one and two columns, giving a three-wide
	// strip from the corner.
	for(i=0; i<=66; i+=22) Pcntr.Buf_Index[i] = 0;
	for(i=1; i<=67; i+=22) Pcntr.Buf_Index[i] = 0;
	for(i=2; i<=68; i+=22) Pcntr.Buf_Index[i] = 0;

	// Mirrors that strip with step 20, starting from columns 18 to 20 of row 0 and ending at row
	// 3, columns 15 to 17.
	for(i=18; i<=78; i+=20) Pcntr.Buf_Index[i] = 0;
	for(i=19; i<=79; i+=20) Pcntr.Buf_Index[i] = 0;
	for(i=20; i<=80; i+=20) Pcntr.Buf_Index[i] = 0;

	// Starting at 192 = 9*21 + 3, this strip climbs to 252 at row 12, column 0. The strip from 204
	// = 9*21 + 15 climbs to 270 at row 12, column 18, so the four strips reach all four corners.
	for(i=192; i<=252; i+=20) Pcntr.Buf_Index[i] = 0;
	for(i=193; i<=253; i+=20) Pcntr.Buf_Index[i] = 0;
	for(i=194; i<=254; i+=20) Pcntr.Buf_Index[i] = 0;
	
	for(i=204; i<=270; i+=22) Pcntr.Buf_Index[i] = 0;
	for(i=205; i<=271; i+=22) Pcntr.Buf_Index[i] = 0;
	for(i=206; i<=272; i+=22) Pcntr.Buf_Index[i] = 0;

	// Clears column 10 in rows 2 to 10 (52 = 2*21 + 10, 220 = 10*21 + 10) and row 6 in columns 7
	// to 13; the two cross at 136.
	for(i=52; i<=220; i+=21) Pcntr.Buf_Index[i] = 0;
	for(i=133; i<=139; i++) Pcntr.Buf_Index[i] = 0;       

	create_pole();
}




void sc01_init_level_37()
{
	
	Pcntr.max_color = 2;
	
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}

	// Clears a 9-by-15 block of 135 cells, rows 3 to 11 by columns 4 to 18. It must run after the
	// base fill and before the refill loops below.
	for(y=3; y<=11; y++) 
	{ 
		for(x=4; x<=18; x++) 
		{ 
			i = y*21+x;
			Pcntr.Buf_Index[i] = 0;      
		}
	}

	// Refills rows 10, 8, 6 and 4 inside the block with colour 1 at odd columns 5 to 17, seven
	// cells per row; for example, 215 = 10*21 + 5 and 227 = 10*21 + 17.
	for(i=215; i<=227; i+=2) Pcntr.Buf_Index[i] = 1;
	for(i=173; i<=185; i+=2) Pcntr.Buf_Index[i] = 1;
	for(i=131; i<=143; i+=2) Pcntr.Buf_Index[i] = 1;
	for(i=89; i<=101; i+=2) Pcntr.Buf_Index[i] = 1;
	
	for(i=1; i<=9; i+=2) Pcntr.Buf_Index[i] = 0;
	
	// Step 42 skips two rows at a time, clearing column 0 in rows 1, 3, 5 and 7.
	for(i=21; i<=147; i+=42) Pcntr.Buf_Index[i] = 0;
	
	create_pole();
}




void sc01_init_level_38()
{
	
	Pcntr.max_color = 2;
	
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}

	// Builds four 3-by-4 corner blocks of 9, 48 cells in all, covering rows 0 to 2 or 10 to 12 by
	// columns 0 to 3 or 17 to 20.
	for(y=0; y<=2; y++) 
	{ 
		for(x=0; x<=3; x++) 
		{ 
			i = y*21+x;
			Pcntr.Buf_Index[i] = 9;      
		}
	}

	for(y=10; y<=12; y++) 
	{ 
		for(x=0; x<=3; x++) 
		{ 
			i = y*21+x;
			Pcntr.Buf_Index[i] = 9;      
		}
	}
	
	for(y=10; y<=12; y++) 
	{ 
		for(x=17; x<=20; x++) 
		{ 
			i = y*21+x;
			Pcntr.Buf_Index[i] = 9;      
		}
	}

	for(y=0; y<=2; y++) 
	{ 
		for(x=17; x<=20; x++) 
		{ 
			i = y*21+x;
			Pcntr.Buf_Index[i] = 9;      
		}
	}

	// The zeros below clear columns 5, 6, 9, 11, 14 and 15 in rows 0, 1, 11 and 12, between the
	// corner blocks. They also clear columns 0, 1, 19 and 20 in rows 4, 6 and 8; for example, 103
	// = 4*21 + 19 shares row 4 with 84.
	Pcntr.Buf_Index[257] = 0;
	Pcntr.Buf_Index[258] = 0;

	Pcntr.Buf_Index[261] = 0;
	Pcntr.Buf_Index[263] = 0;
	Pcntr.Buf_Index[266] = 0; 
	Pcntr.Buf_Index[267] = 0;
	
	Pcntr.Buf_Index[236] = 0; 
	Pcntr.Buf_Index[237] = 0;
	
	Pcntr.Buf_Index[240] = 0;
	Pcntr.Buf_Index[242] = 0;
	Pcntr.Buf_Index[245] = 0; 
	Pcntr.Buf_Index[246] = 0;
	
	Pcntr.Buf_Index[168] = 0; 
	Pcntr.Buf_Index[169] = 0;
	
	Pcntr.Buf_Index[187] = 0;
	Pcntr.Buf_Index[188] = 0;

	Pcntr.Buf_Index[126] = 0; 
	Pcntr.Buf_Index[127] = 0;
	
	Pcntr.Buf_Index[145] = 0;
	Pcntr.Buf_Index[146] = 0;
	
	Pcntr.Buf_Index[103] = 0; 
	Pcntr.Buf_Index[104] = 0;
	
	Pcntr.Buf_Index[84] = 0;
	Pcntr.Buf_Index[85] = 0;
	
	Pcntr.Buf_Index[26] = 0;
	Pcntr.Buf_Index[27] = 0;
	
	Pcntr.Buf_Index[30] = 0;
	Pcntr.Buf_Index[32] = 0;
	
	Pcntr.Buf_Index[35] = 0;
	Pcntr.Buf_Index[36] = 0;
	
	Pcntr.Buf_Index[11] = 0;
	Pcntr.Buf_Index[14] = 0;
	Pcntr.Buf_Index[15] = 0;

	Pcntr.Buf_Index[9] = 0;
	Pcntr.Buf_Index[5] = 0;
	Pcntr.Buf_Index[6] = 0;

	create_pole();
}



void sc01_init_level_39()
{
	
	Pcntr.max_color = 2;
	
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}

	// Cuts a staircase into the right end of rows 0 to 4. It is five cells wide in row 0 (16 to
	// 20) and narrows to one cell in row 4 (104 = 4*21 + 20); 82 and 83 are row 3, columns 19 and
	// 20.
	for(i=16; i<=20; i++) Pcntr.Buf_Index[i] = 0;
	for(i=38; i<=41; i++) Pcntr.Buf_Index[i] = 0;
	for(i=60; i<=62; i++) Pcntr.Buf_Index[i] = 0;
	
	Pcntr.Buf_Index[104] = 0;
	
	Pcntr.Buf_Index[82] = 0;
	Pcntr.Buf_Index[83] = 0;

	// Together these two loops turn all of row 12 and all of column 0 into 9, since the row loop
	// already covers 252, the cell at row 12, column 0.
	for(i=252; i<=272; i++) Pcntr.Buf_Index[i] = 9;

	for(i=0; i<=231; i+=21 ) Pcntr.Buf_Index[i] = 9;

	create_pole();
}



void sc01_init_level_40()
{
	
	Pcntr.max_color = 2;
	
	for(i=1; i<=271; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	for(i=0; i<=272; i+=2) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}

	// Column 0 becomes 9 in all rows, row 12 is cleared in columns 2 to 8, and column 20 is
	// cleared in rows 0 to 6 (146 = 6*21 + 20).
	for(i=0; i<=252; i+=21 ) Pcntr.Buf_Index[i] = 9;

	for(i=254; i<=260; i++) Pcntr.Buf_Index[i] = 0;

	for(i=20; i<=146; i+=21) Pcntr.Buf_Index[i] = 0;
	
	create_pole();
}



void sc01_init_level_41()
{
	
	 // Unlike the two-colour levels there is no base fill; each colour is written only to the
	 // listed cells.
	 Pcntr.max_color = 3;
	
	// Colour 1 goes on diagonals. 22, 44, 66, 88 runs from row 1, column 1 to row 4, column 4, and
	// 160 = 7*21 + 13 starts a matching diagonal in rows 7 to 10. The step-20 loops run the other
	// way, from 40 at row 1, column 19 to 100 at row 4, column 16.
	for(i=22; i<=88; i+=22) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	for(i=160; i<=226; i+=22) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}

	for(i=40; i<=100; i+=20) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	for(i=154; i<=214; i+=20) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	Pcntr.Buf_Index[217] = 1;
	Pcntr.Buf_Index[220] = 1;
	Pcntr.Buf_Index[223] = 1;
	
	Pcntr.Buf_Index[201] = 1;
	Pcntr.Buf_Index[197] = 1;
	
	for(i=23; i<=67; i+=22) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	for(i=43; i<=87; i+=22) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}	
	for(i=140; i<=228; i+=22) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	for(i=181; i<=225; i+=22) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}	
	for(i=27; i<=93; i+=22) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}	
	for(i=132; i<=212; i+=20) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	for(i=175; i<=215; i+=20) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	for(i=35; i<=95; i+=20) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	for(i=39; i<=79; i+=20) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	for(i=61; i<=101; i+=20) 
	{
		Pcntr.Buf_Index[i] = 2;      
	}
	
	Pcntr.Buf_Index[218] = 2;
	Pcntr.Buf_Index[222] = 2;
	
	Pcntr.Buf_Index[200] = 2;
	Pcntr.Buf_Index[198] = 2;

	
	// Colour 3 is written last, so it is the value that stays at any index also listed for colour
	// 1 or 2.
	for(i=28; i<=72; i+=22) 
	{
		Pcntr.Buf_Index[i] = 3;      
	}
	for(i=48; i<=92; i+=22) 
	{
		Pcntr.Buf_Index[i] = 3;      
	}	
	for(i=139; i<=227; i+=22) 
	{
		Pcntr.Buf_Index[i] = 3;      
	}
	for(i=34; i<=74; i+=20) 
	{
		Pcntr.Buf_Index[i] = 3;      
	}
	for(i=56; i<=96; i+=20) 
	{
		Pcntr.Buf_Index[i] = 3;      
	}
	for(i=133; i<=213; i+=20) 
	{
		Pcntr.Buf_Index[i] = 3;      
	}
	
	Pcntr.Buf_Index[216] = 3;
	Pcntr.Buf_Index[219] = 3;
	Pcntr.Buf_Index[221] = 3;
	Pcntr.Buf_Index[224] = 3;

	Pcntr.Buf_Index[202] = 3;
	Pcntr.Buf_Index[199] = 3;
	Pcntr.Buf_Index[196] = 3;
	create_pole();
}




void sc01_init_level_42()
{
	
	// Places cells of colours 1, 2 and 3 one index at a time. Among them are short diagonals such
	// as 50, 72, 94, 116 (row 2, column 8 to row 5, column 11) and step-2 runs such as 119, 121,
	// 123 in row 5, columns 14, 16 and 18.
	Pcntr.max_color = 3;
	
	for(i=135; i<=179; i+=22) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	for(i=50; i<=116; i+=22) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}

	for(i=119; i<=123; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	for(i=161; i<=165; i+=2) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	Pcntr.Buf_Index[227] = 1;

	Pcntr.Buf_Index[205] = 1;
	Pcntr.Buf_Index[207] = 1;


	Pcntr.Buf_Index[217] = 1;
	Pcntr.Buf_Index[220] = 1;
	Pcntr.Buf_Index[223] = 1;
	
	Pcntr.Buf_Index[198] = 1;

	Pcntr.Buf_Index[53] = 1;
	Pcntr.Buf_Index[58] = 1;

	Pcntr.Buf_Index[78] = 1;
	Pcntr.Buf_Index[80] = 1;
	
	Pcntr.Buf_Index[218] = 2;
	Pcntr.Buf_Index[221] = 2;
	Pcntr.Buf_Index[213] = 2;
	
	Pcntr.Buf_Index[191] = 2;
	Pcntr.Buf_Index[193] = 2;

	Pcntr.Buf_Index[199] = 2;
	
	Pcntr.Buf_Index[226] = 2;
	Pcntr.Buf_Index[204] = 2;
	Pcntr.Buf_Index[206] = 2;


	Pcntr.Buf_Index[177] = 2;

	Pcntr.Buf_Index[149] = 2;
	Pcntr.Buf_Index[151] = 2;
	Pcntr.Buf_Index[153] = 2;

	Pcntr.Buf_Index[158] = 2;
	Pcntr.Buf_Index[162] = 2;
	Pcntr.Buf_Index[164] = 2;
	Pcntr.Buf_Index[166] = 2;

	Pcntr.Buf_Index[136] = 2;

	Pcntr.Buf_Index[107] = 2;
	Pcntr.Buf_Index[109] = 2;
	Pcntr.Buf_Index[111] = 2;

	Pcntr.Buf_Index[114] = 2;
	Pcntr.Buf_Index[120] = 2;
	Pcntr.Buf_Index[122] = 2;
	Pcntr.Buf_Index[124] = 2;


	Pcntr.Buf_Index[95] = 2;

	Pcntr.Buf_Index[66] = 2;
	Pcntr.Buf_Index[68] = 2;
	Pcntr.Buf_Index[73] = 2;

	Pcntr.Buf_Index[79] = 2;
	Pcntr.Buf_Index[81] = 2;

	Pcntr.Buf_Index[46] = 2;

	Pcntr.Buf_Index[51] = 2;
	Pcntr.Buf_Index[54] = 2;

	Pcntr.Buf_Index[59] = 2;
	
	Pcntr.Buf_Index[214] = 3;
	Pcntr.Buf_Index[219] = 3;
	Pcntr.Buf_Index[222] = 3;
	
	Pcntr.Buf_Index[200] = 3;
	Pcntr.Buf_Index[192] = 3;
	
	Pcntr.Buf_Index[194] = 3;
	Pcntr.Buf_Index[178] = 3;
	
	Pcntr.Buf_Index[148] = 3;
	Pcntr.Buf_Index[150] = 3;
	
	Pcntr.Buf_Index[152] = 3;
	Pcntr.Buf_Index[156] = 3;
	
	Pcntr.Buf_Index[137] = 3;
	Pcntr.Buf_Index[106] = 3;
	
	Pcntr.Buf_Index[108] = 3;
	Pcntr.Buf_Index[110] = 3;
	
	Pcntr.Buf_Index[115] = 3;
	Pcntr.Buf_Index[93] = 3;
	
	Pcntr.Buf_Index[65] = 3;
	Pcntr.Buf_Index[67] = 3;
	
	Pcntr.Buf_Index[74] = 3;
	Pcntr.Buf_Index[55] = 3;
	
	Pcntr.Buf_Index[52] = 3;
	Pcntr.Buf_Index[49] = 3;
	
	Pcntr.Buf_Index[45] = 3;
	
	create_pole();
}





void sc01_init_level_43()
{
	
	Pcntr.max_color = 3;
	
	
	// Colour 1 forms chevrons. The step-22 loops climb from row 1, columns 6 and 8 (27, 29) to row
	// 6, columns 11 and 13. The step-20 loops then turn back, from row 7, columns 10 and 12 (157,
	// 159) to row 11, columns 6 and 8.
	for( i=27; i<=137; i+=22) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	for( i=29; i<=139; i+=22) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	
	for( i=157; i<=237; i+=20) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	for( i=159; i<=239; i+=20) 
	{
		Pcntr.Buf_Index[i] = 1;      
	}
	

Pcntr.Buf_Index[234] = 1;

Pcntr.Buf_Index[212] = 1;

Pcntr.Buf_Index[192] = 1;

Pcntr.Buf_Index[172] = 1;

Pcntr.Buf_Index[150] = 1;

Pcntr.Buf_Index[128] = 1;

Pcntr.Buf_Index[108] = 1;

Pcntr.Buf_Index[88] = 1;

Pcntr.Buf_Index[66] = 1;

Pcntr.Buf_Index[44] = 1;

Pcntr.Buf_Index[24] = 1;

for( i=43; i<=109; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=23; i<=89; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=107; i<=173; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=127; i<=193; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=191; i<=235; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=183; i<=249; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=163; i<=229; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=99; i<=165; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=79; i<=145; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}
for( i=37; i<=81; i+=22) {
Pcntr.Buf_Index[i] = 2;      
}

Pcntr.Buf_Index[211] = 2;
Pcntr.Buf_Index[233] = 2;
Pcntr.Buf_Index[247] = 2;

Pcntr.Buf_Index[39] = 2;
Pcntr.Buf_Index[61] = 2;

// These loops start one index after the colour 1 loops (28 after 27, 30 after 29), so colours 1
// and 3 alternate along each diagonal; for example, row 1 reads 1, 3, 1, 3 across columns 6 to 9.
for( i=28; i<=138; i+=22) {
Pcntr.Buf_Index[i] = 3;      
}
for( i=30; i<=140; i+=22) {
Pcntr.Buf_Index[i] = 3;      
}
for( i=158; i<=238; i+=20) {
Pcntr.Buf_Index[i] = 3;      
}
for( i=160; i<=240; i+=20) {
Pcntr.Buf_Index[i] = 3;      
}


Pcntr.Buf_Index[248] = 3;

Pcntr.Buf_Index[228] = 3;

Pcntr.Buf_Index[206] = 3;

Pcntr.Buf_Index[184] = 3;

Pcntr.Buf_Index[164] = 3;

Pcntr.Buf_Index[144] = 3;

Pcntr.Buf_Index[122] = 3;

Pcntr.Buf_Index[100] = 3;

Pcntr.Buf_Index[80] = 3;

Pcntr.Buf_Index[60] = 3;

Pcntr.Buf_Index[38] = 3;

	create_pole();
}



}
