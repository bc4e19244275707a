/*
 * Writes the starting board for levels 91 to 96 into the shared Pcntr.Buf_Index array, one method
 * per level. Each method stores 3 in Pcntr.max_color, writes cell values with fixed indices and
 * stride loops, and calls create_pole after every write. Cells are stored row by row, 21 to a row,
 * so index = row*21 + column, as level 93 spells out with i = y*21 + x. Strides of 2, 20, 21, 22
 * and 42 therefore walk along a row, down-left, down a column, down-right, and down a column
 * skipping every other row. Only the named cells are written, so cells that are not listed keep
 * the value they had before the call, and a later write to a cell replaces an earlier one. The
 * counters i, x and y are class members rather than locals, so these loops change their values.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public partial class sc01_init_class : MonoBehaviour
{


    /// <summary>
    /// Builds level 91 mostly from single-cell writes; only row 6 and a few short colour 3 runs use
    /// loops.
    /// </summary>
    void sc01_init_level_91()
    {


        // Three colours are in play, matching the values 1 to 3 written below; all six levels here
        // store the same 3.
        Pcntr.max_color = 3;


        //build the blocks
        //first level color1
        for (i = 126; i <=146; i = i + 2) Pcntr.Buf_Index[i] = 1;
        // The single colour 1 cells mirror around column 10; for example 232 and 250 are row 11
        // columns 1 and 19, 234 and 248 are columns 3 and 17, and 241 is column 10 itself.
        Pcntr.Buf_Index[232] = 1;
        Pcntr.Buf_Index[234] = 1;
        Pcntr.Buf_Index[236] = 1;
        Pcntr.Buf_Index[239] = 1;
        Pcntr.Buf_Index[241] = 1;
        Pcntr.Buf_Index[243] = 1;
        Pcntr.Buf_Index[246] = 1;
        Pcntr.Buf_Index[248] = 1;
        Pcntr.Buf_Index[250] = 1;
        Pcntr.Buf_Index[219] = 1;
        Pcntr.Buf_Index[221] = 1;
        Pcntr.Buf_Index[190] = 1;
        Pcntr.Buf_Index[194] = 1;
        Pcntr.Buf_Index[199] = 1;
        Pcntr.Buf_Index[204] = 1;
        Pcntr.Buf_Index[208] = 1;
        Pcntr.Buf_Index[172] = 1;
        Pcntr.Buf_Index[174] = 1;
        Pcntr.Buf_Index[182] = 1;
        Pcntr.Buf_Index[184] = 1;
        Pcntr.Buf_Index[150] = 1;
        Pcntr.Buf_Index[152] = 1;
        Pcntr.Buf_Index[154] = 1;
        Pcntr.Buf_Index[160] = 1;
        Pcntr.Buf_Index[162] = 1;
        Pcntr.Buf_Index[164] = 1;
        Pcntr.Buf_Index[108] = 1;
        Pcntr.Buf_Index[110] = 1;
        Pcntr.Buf_Index[112] = 1;
        Pcntr.Buf_Index[118] = 1;
        Pcntr.Buf_Index[120] = 1;
        Pcntr.Buf_Index[122] = 1;
        Pcntr.Buf_Index[100] = 1;
        Pcntr.Buf_Index[98] = 1;
        Pcntr.Buf_Index[90] = 1;
        Pcntr.Buf_Index[88] = 1;
        Pcntr.Buf_Index[64] = 1;
        Pcntr.Buf_Index[68] = 1;
        Pcntr.Buf_Index[73] = 1;
        Pcntr.Buf_Index[78] = 1;
        Pcntr.Buf_Index[82] = 1;
        Pcntr.Buf_Index[51] = 1;
        Pcntr.Buf_Index[53] = 1;
        Pcntr.Buf_Index[22] = 1;
        Pcntr.Buf_Index[24] = 1;
        Pcntr.Buf_Index[26] = 1;
        Pcntr.Buf_Index[29] = 1;
        Pcntr.Buf_Index[31] = 1;
        Pcntr.Buf_Index[33] = 1;
        Pcntr.Buf_Index[36] = 1;
        Pcntr.Buf_Index[38] = 1;
        Pcntr.Buf_Index[40] = 1;


        //first level color2
        Pcntr.Buf_Index[267] = 2;
        // Colour 2 sits beside colour 1; for example 242 is row 11 column 11, between colour 1 at
        // 241 and 243, and 267 above is row 12 column 15.
        Pcntr.Buf_Index[242] = 2;
        Pcntr.Buf_Index[244] = 2;
        Pcntr.Buf_Index[249] = 2;
        Pcntr.Buf_Index[220] = 2;
        Pcntr.Buf_Index[222] = 2;
        Pcntr.Buf_Index[225] = 2;
        Pcntr.Buf_Index[229] = 2;
        Pcntr.Buf_Index[200] = 2;
        Pcntr.Buf_Index[203] = 2;
        Pcntr.Buf_Index[205] = 2;
        Pcntr.Buf_Index[178] = 2;
        Pcntr.Buf_Index[181] = 2;
        Pcntr.Buf_Index[183] = 2;
        Pcntr.Buf_Index[185] = 2;
        Pcntr.Buf_Index[159] = 2;
        Pcntr.Buf_Index[161] = 2;
        Pcntr.Buf_Index[163] = 2;
        Pcntr.Buf_Index[165] = 2;
        Pcntr.Buf_Index[137] = 2;
        Pcntr.Buf_Index[139] = 2;
        Pcntr.Buf_Index[141] = 2;
        Pcntr.Buf_Index[143] = 2;
        Pcntr.Buf_Index[145] = 2;
        Pcntr.Buf_Index[117] = 2;
        Pcntr.Buf_Index[119] = 2;
        Pcntr.Buf_Index[121] = 2;
        Pcntr.Buf_Index[123] = 2;
        Pcntr.Buf_Index[101] = 2;
        Pcntr.Buf_Index[99] = 2;
        Pcntr.Buf_Index[97] = 2;
        Pcntr.Buf_Index[94] = 2;
        Pcntr.Buf_Index[74] = 2;
        Pcntr.Buf_Index[77] = 2;
        Pcntr.Buf_Index[79] = 2;
        Pcntr.Buf_Index[52] = 2;
        Pcntr.Buf_Index[54] = 2;
        Pcntr.Buf_Index[57] = 2;
        Pcntr.Buf_Index[61] = 2;
        Pcntr.Buf_Index[32] = 2;
        Pcntr.Buf_Index[34] = 2;
        Pcntr.Buf_Index[39] = 2;
        Pcntr.Buf_Index[15] = 2;

        //first level color3
        for (i = 127; i <= 135; i = i + 2) Pcntr.Buf_Index[i] = 3;
        // Shorter runs fill nearby rows: 149 to 155 is row 7 columns 2 to 8, 171 to 175 is row 8
        // columns 3 to 7, and 107 to 113 is row 5 columns 2 to 8.
        for (i = 149; i <= 155; i = i + 2) Pcntr.Buf_Index[i] = 3;
        for (i = 171; i <= 175; i = i + 2) Pcntr.Buf_Index[i] = 3;
        for (i = 107; i <= 113; i = i + 2) Pcntr.Buf_Index[i] = 3;
        Pcntr.Buf_Index[257] = 3;
        Pcntr.Buf_Index[233] = 3;
        Pcntr.Buf_Index[238] = 3;
        Pcntr.Buf_Index[240] = 3;
        Pcntr.Buf_Index[211] = 3;
        Pcntr.Buf_Index[215] = 3;
        Pcntr.Buf_Index[218] = 3;
        Pcntr.Buf_Index[193] = 3;
        Pcntr.Buf_Index[195] = 3;
        Pcntr.Buf_Index[198] = 3;
        Pcntr.Buf_Index[87] = 3;
        Pcntr.Buf_Index[89] = 3;
        Pcntr.Buf_Index[91] = 3;
        Pcntr.Buf_Index[67] = 3;
        Pcntr.Buf_Index[69] = 3;
        Pcntr.Buf_Index[72] = 3;
        Pcntr.Buf_Index[43] = 3;
        Pcntr.Buf_Index[47] = 3;
        Pcntr.Buf_Index[50] = 3;
        Pcntr.Buf_Index[23] = 3;
        Pcntr.Buf_Index[28] = 3;
        Pcntr.Buf_Index[30] = 3;
        // Index 5 is row 0 column 5; with 257 (row 12 column 5) and the colour 2 cells 15 and 267
        // at column 15, it places single blocks on the top and bottom rows.
        Pcntr.Buf_Index[5] = 3;



        //count balls
        create_pole();
	}

    /// <summary>
    /// Builds level 92 from stride loops that take every second cell; for example, 22 to 232 by 42
    /// fills column 1 in the odd rows 1 to 11.
    /// </summary>
    void sc01_init_level_92()
    {   
        


        Pcntr.max_color = 3;


        //arki easy

        //color 1
        for (i=22;i<=232;i+=(21*2)) { Pcntr.Buf_Index[i] = 1; }
        for (i = 44; i <= 212; i += (21 * 2)) { Pcntr.Buf_Index[i] = 1; }
        for (i = 24; i <= 234; i += (21 * 2)) { Pcntr.Buf_Index[i] = 1; }
        // The diagonal runs meet near the centre: 26 to 114 by 22 goes from row 1 column 5 to row
        // 5 column 9, and 36 to 116 by 20 goes from row 1 column 15 to row 5 column 11.
        for (i = 26; i <= 114; i += (11 * 2)) { Pcntr.Buf_Index[i] = 1; }
        for (i = 36; i <= 116; i += (10 * 2)) { Pcntr.Buf_Index[i] = 1; }
        for (i = 38; i <= 248; i += (21 * 2)) { Pcntr.Buf_Index[i] = 1; }
        for (i = 60; i <= 228; i += (21 * 2)) { Pcntr.Buf_Index[i] = 1; }
        for (i = 40; i <= 250; i += (21 * 2)) { Pcntr.Buf_Index[i] = 1; }
        // The lower half mirrors this: 156 to 236 runs down-left from row 7 column 9 to row 11
        // column 5, and 158 to 246 runs down-right from row 7 column 11 to row 11 column 15.
        for (i = 156; i <= 236; i += (10 * 2)) { Pcntr.Buf_Index[i] = 1; }
        for (i = 158; i <= 246; i += (11 * 2)) { Pcntr.Buf_Index[i] = 1; }
        // These are row 7 columns 7 and 13 and row 5 columns 7 and 13.
        Pcntr.Buf_Index[154] = 1;
        Pcntr.Buf_Index[160] = 1;
        Pcntr.Buf_Index[112] = 1;
        Pcntr.Buf_Index[118] = 1;


        //color 2
        for (i = 43; i <= 211; i += (21 * 2)) { Pcntr.Buf_Index[i] = 2; }
        for (i = 23; i <= 233; i += (21 * 2)) { Pcntr.Buf_Index[i] = 2; }
        for (i = 45; i <= 213; i += (21 * 2)) { Pcntr.Buf_Index[i] = 2; }
        for (i = 25; i <= 113; i += (11 * 2)) { Pcntr.Buf_Index[i] = 2; }
        for (i = 27; i <= 93; i += (11 * 2)) { Pcntr.Buf_Index[i] = 2; }
        for (i = 155; i <= 235; i += (10 * 2)) { Pcntr.Buf_Index[i] = 2; }
        for (i = 177; i <= 237; i += (10 * 2)) { Pcntr.Buf_Index[i] = 2; }


        //color 3
        for (i = 59; i <= 227; i += (21 * 2)) { Pcntr.Buf_Index[i] = 3; }
        for (i = 39; i <= 249; i += (21 * 2)) { Pcntr.Buf_Index[i] = 3; }
        for (i = 61; i <= 229; i += (21 * 2)) { Pcntr.Buf_Index[i] = 3; }
        for (i = 35; i <= 95; i += (10 * 2)) { Pcntr.Buf_Index[i] = 3; }
        for (i = 37; i <= 117; i += (10 * 2)) { Pcntr.Buf_Index[i] = 3; }
        for (i = 159; i <= 247; i += (11 * 2)) { Pcntr.Buf_Index[i] = 3; }
        for (i = 179; i <= 245; i += (11 * 2)) { Pcntr.Buf_Index[i] = 3; }

        //color 9 - bonus
        for (i = 52; i <= 220; i += (21 * 1)) { Pcntr.Buf_Index[i] = 9; }
        // Value 9 forms a cross centred on 136 (row 6 column 10). The step-21 loop above covers
        // column 10 from 52 (row 2) to 220 (row 10), and this loop covers row 6 from 132 (column
        // 6) to 140 (column 14). No colour loop in this level writes these cells.
        for (i = 132; i <= 140; i += (1)) { Pcntr.Buf_Index[i] = 9; }


        //count balls
        create_pole();
	}

    /// <summary>
    /// Builds level 93 in two passes. It first paints the whole board with diagonals, then clears
    /// rows 0 to 7 and redraws them. Only rows 8 to 12, indices 168 to 272, keep the diagonal
    /// colours.
    /// </summary>
    void sc01_init_level_93()
    {
        

        
		Pcntr.max_color = 3;
		



        //first screen vers1
        //rows of color 1

        for (i=210;i<=254;i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        // A step of 22 moves one row down and one column right. Each run starts on row 0 or column
        // 0 and stops where it meets column 20 or row 12; for example, 8 to 272 goes from row 0
        // column 8 to row 12 column 20.
        for (i=147;i<=257;i=i+22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 84; i <= 260; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 21; i <= 263; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 2; i <= 266; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 5; i <= 269; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 8; i <= 272; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 11; i <= 209; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 14; i <= 146; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 17; i <= 83; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        // Index 20 (row 0 column 20) is a diagonal only one cell long, like 252 (row 12 column 0)
        // for colour 2.
        Pcntr.Buf_Index[20] = 1;

        //rows of color 2
        for (i = 189; i <= 255; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        // A cell's colour depends on (column − row) mod 3: 0 gives 2, 1 gives 3 and 2 gives 1. For
        // example, 0 gets 2, 1 gets 3, 2 gets 1, and 21 (row 1, difference −1) gets 1, so
        // neighbouring diagonals never match.
        for (i = 126; i <= 258; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 63; i <= 261; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 0; i <= 264; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 3; i <= 267; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 6; i <= 270; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 9; i <= 251; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 12; i <= 188; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 15; i <= 125; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 18; i <= 62; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        Pcntr.Buf_Index[252] = 2;
        //rows of color 3
        for (i = 231; i <= 253; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 168; i <= 256; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 105; i <= 259; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 42; i <= 262; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 1; i <= 265; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 4; i <= 268; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 7; i <= 271; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 10; i <= 230; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 13; i <= 167; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 16; i <= 104; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 19; i <= 41; i = i + 22) { Pcntr.Buf_Index[i] = 3; }



       

        // Runs i from 0 (y 0, x 0) to 167 (y 7, x 20), setting rows 0 to 7 to 0 over the diagonal
        // colours just written.
        for(y=0;y<=7;y++)
		{
			for(x=0; x<=20; x++)
			{
				i=y*21+x;
				Pcntr.Buf_Index[i]=0;
			}
		}


		//undestructible blocks
		for(i=0; i<=146; i=i+2) Pcntr.Buf_Index[i]=1;
		// The loop above put 1 on every even index up to 146. Because a row holds an odd number of
		// cells, that lands on columns 0, 2, …, 20 in rows 0, 2, 4 and 6 but on odd columns in odd
		// rows, so these three loops set rows 5, 3 and 1 back to 0.
		for(i=105; i<=125; i++) Pcntr.Buf_Index[i]=0;
		for(i=63; i<=83; i++) Pcntr.Buf_Index[i]=0;
		for(i=21; i<=41; i++) Pcntr.Buf_Index[i]=0;


        //bombs - black
        for (i = 12; i <= 138; i = i + 42) Pcntr.Buf_Index[i] = 2;
        // A step of 42 keeps the column and skips a row, so these loops put 2 in columns 12 to 20
        // (even columns) of rows 0, 2, 4 and 6 over the 1s; for example 14, 56, 98 and 140.
        for (i = 14; i <= 140; i = i + 42) Pcntr.Buf_Index[i] = 2;
        for (i = 16; i <= 142; i = i + 42) Pcntr.Buf_Index[i] = 2;
        for (i = 18; i <= 144; i = i + 42) Pcntr.Buf_Index[i] = 2;
        for (i = 20; i <= 146; i = i + 42) Pcntr.Buf_Index[i] = 2;
        // 136 and 94 add column 10 in rows 6 and 4.
        Pcntr.Buf_Index[136] = 2;
        Pcntr.Buf_Index[94]  = 2;

        //destructable with 1 hit - color 0 gray
        for (i = 0; i <= 126; i = i + 42) Pcntr.Buf_Index[i] = 0;
        // This runs after the column 20 loop of 2s, so 20, 62, 104 and 146 end as 0. With 0, 42,
        // 84 and 126, columns 0 and 20 of rows 0, 2, 4 and 6 all end as 0.
        for (i = 20; i <= 146; i = i + 42) Pcntr.Buf_Index[i] = 0;

        //create balls in level
        create_pole();

		
	}

    /// <summary>
    /// Builds level 94 mainly from down-right (step 22) and down-left (step 20) diagonals, plus
    /// colour 2 rows across the top.
    /// </summary>
    void sc01_init_level_94()
    {

        Pcntr.max_color = 3;




        //third screen MED vers 1
        //skladacka v strede

        //color 1
        for (i = 136; i <= 224; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        // Every colour 1 index here is even and at least 84. Colour 3 and the colour 2 diagonals
        // use only odd indices, and the even colour 2 runs stay below 84, so no colour 1 cell is
        // written over.
        for (i = 178; i <= 266; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 220; i <= 264; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 84; i <= 216; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 126; i <= 258; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 168; i <= 256; i = i + 22) { Pcntr.Buf_Index[i] = 1; }
        // For example, 104 is row 4 column 20 and 224 is row 10 column 14, so this run takes seven
        // cells down-left.
        for (i = 104; i <= 224; i = i + 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 146; i <= 266; i = i + 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 188; i <= 268; i = i + 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 136; i <= 216; i = i + 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 178; i <= 258; i = i + 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 220; i <= 260; i = i + 20) { Pcntr.Buf_Index[i] = 1; }

        // color 2
        for (i = 167; i <= 267; i = i + 20) { Pcntr.Buf_Index[i] = 2; }
        for (i = 83; i <= 203; i = i + 20) { Pcntr.Buf_Index[i] = 2; }
        for (i = 115; i <= 195; i = i + 20) { Pcntr.Buf_Index[i] = 2; }
        for (i = 199; i <= 259; i = i + 20) { Pcntr.Buf_Index[i] = 2; }

        for (i = 147; i <= 257; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 63; i <= 195; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 115; i <= 203; i = i + 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 199; i <= 265; i = i + 22) { Pcntr.Buf_Index[i] = 2; }

        // These runs take every second cell of the top four rows: 66 to 80 is row 3 columns 3 to
        // 17, 44 to 60 is row 2 columns 2 to 18, 24 to 38 is row 1 columns 3 to 17, and 2 to 18 is
        // row 0 columns 2 to 18.
        for (i = 66; i <= 80; i = i + 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 44; i <= 60; i = i + 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 24; i <= 38; i = i + 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 2; i <= 18; i = i + 2) { Pcntr.Buf_Index[i] = 2; }




        //color 3
        for (i = 189; i <= 255; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 105; i <= 237; i = i + 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 157; i <= 245; i = i + 22) { Pcntr.Buf_Index[i] = 3; }

        for (i = 157; i <= 237; i = i + 20) { Pcntr.Buf_Index[i] = 3; }
        for (i = 125; i <= 245; i = i + 20) { Pcntr.Buf_Index[i] = 3; }
        for (i = 209; i <= 269; i = i + 20) { Pcntr.Buf_Index[i] = 3; }


        // create_pole is the last call in each of the six level methods, after max_color and every
        // cell write.
        create_pole();
	}

    /// <summary>
    /// Builds level 95 from down-right diagonals, step-3 runs in row 12 and many single cells.
    /// </summary>
    void sc01_init_level_95()
    {



        //second screen evil real
		Pcntr.max_color = 3;

		//plocha so ziletkami
		//color 1
		for (i=255;i<=270;i=i+3){ Pcntr.Buf_Index[i]=1;}
 		// Across the three colours, the step-3 loops fill row 12 columns 1 to 19 in the repeating
 		// order 3, 2, 1 and leave columns 0 and 20 unwritten. This loop runs 116 to 182, from row
 		// 5 column 11 to row 8 column 14.
 		for (i=116;i<=182;i = i +22) { Pcntr.Buf_Index[i]=1;} 
		for (i=185;i<=251; i = i +22) { Pcntr.Buf_Index[i]=1;} 		
		for (i=59;i<=125;i = i +22) { Pcntr.Buf_Index[i]=1;} 
		Pcntr.Buf_Index[242 ]=1;		
		Pcntr.Buf_Index[211 ]=1;		
		Pcntr.Buf_Index[192 ]=1;		
		Pcntr.Buf_Index[201 ]=1;		
		Pcntr.Buf_Index[154 ]=1;		
		Pcntr.Buf_Index[135 ]=1;		
		Pcntr.Buf_Index[144 ]=1;		
		Pcntr.Buf_Index[85 ]=1;		
		Pcntr.Buf_Index[66 ]=1;		
		Pcntr.Buf_Index[28 ]=1;		
		Pcntr.Buf_Index[75 ]=1;		
		Pcntr.Buf_Index[12 ]=1;		
		Pcntr.Buf_Index[34 ]=1;		
		Pcntr.Buf_Index[56 ]=1;		
		Pcntr.Buf_Index[18 ]=1;		
		Pcntr.Buf_Index[9 ]=1;		



		//color 2
		for (i=254;i<=269;i=i+3){ Pcntr.Buf_Index[i]=2;}		
 		// Several diagonals run side by side, one column apart: colour 2's 58 and 184 loops lie
 		// just left of colour 1's 59 and 185 loops, and colour 3's 105, 48 and 174 loops lie just
 		// left of colour 2's 106, 49 and 175 loops.
 		for (i=106;i<=172;i = i +22 ){ Pcntr.Buf_Index[i]=2 ;} 
		for (i=49;i<=181;i = i +22 ){ Pcntr.Buf_Index[i]=2 ;} 		
		for (i=175;i<=241;i = i +22 ){ Pcntr.Buf_Index[i]=2 ;} 
		for (i=184;i<=250;i = i +22 ){ Pcntr.Buf_Index[i]=2 ;} 
		for (i=58;i<=124;i = i +22 ){ Pcntr.Buf_Index[i]=2 ;} 
		Pcntr.Buf_Index[232]=2;		
		Pcntr.Buf_Index[222]=2;		
		Pcntr.Buf_Index[191]=2;		
		Pcntr.Buf_Index[165]=2;		
		Pcntr.Buf_Index[134]=2;		
		Pcntr.Buf_Index[39]=2;		
		Pcntr.Buf_Index[11]=2;		
		Pcntr.Buf_Index[33]=2;		
		Pcntr.Buf_Index[55]=2;		
		Pcntr.Buf_Index[96]=2;		
		Pcntr.Buf_Index[65]=2;		
		Pcntr.Buf_Index[46]=2;		
		Pcntr.Buf_Index[24]=2;		
		Pcntr.Buf_Index[2]=2;		
		Pcntr.Buf_Index[8]=2;		



		//color 3
		for (i=253;i<=271;i=i+3){ Pcntr.Buf_Index[i]=3;}		
 		for (i=105;i<=171;i = i +22 ){ Pcntr.Buf_Index[i]=3 ;} 
		for (i=174;i<=240;i = i +22 ){ Pcntr.Buf_Index[i]=3 ;} 
		for (i=48;i<=114;i = i +22 ){ Pcntr.Buf_Index[i]=3 ;} 
		Pcntr.Buf_Index[231]=3;
		Pcntr.Buf_Index[212]=3;
		Pcntr.Buf_Index[221]=3;
		Pcntr.Buf_Index[202]=3;
		Pcntr.Buf_Index[155]=3;
		Pcntr.Buf_Index[164]=3;
		Pcntr.Buf_Index[145]=3;
		Pcntr.Buf_Index[86]=3;
		Pcntr.Buf_Index[95]=3;
		Pcntr.Buf_Index[76]=3;
		Pcntr.Buf_Index[29]=3;
		Pcntr.Buf_Index[38]=3;
		Pcntr.Buf_Index[19]=3;
		Pcntr.Buf_Index[10]=3;
		Pcntr.Buf_Index[45]=3;
		Pcntr.Buf_Index[23]=3;
		Pcntr.Buf_Index[1]=3;


		
	
		//create balls in level
		create_pole();
		
		
		
	}

    /// <summary>
    /// Builds level 96 from column runs (step 42) at both side edges, diagonals (step 22) in the
    /// middle rows, and every-other-cell row runs at the top and bottom.
    /// </summary>
    void sc01_init_level_96()
    {








		Pcntr.max_color = 3;

	

		//BLBE NASTIKANE	
		//color 1 - horizontalne
		for (i=21;i<=231;i=i+(21*2)) { Pcntr.Buf_Index[i]=1;}
		// Columns 0 to 2 and 18 to 20 get colour 1 in a checkerboard. The 1 to 253 and 19 to 271
		// runs fill columns 1 and 19 in the even rows 0 to 12, while the runs starting at 21, 23,
		// 39 and 41 cover columns 0, 2, 18 and 20 in the odd rows 1 to 11.
		for (i=1;i<=253;i=i+(21*2)) { Pcntr.Buf_Index[i]=1;}
		for (i=23;i<=233;i=i+(21*2)) { Pcntr.Buf_Index[i]=1;}
		for (i=39;i<=249;i=i+(21*2)) { Pcntr.Buf_Index[i]=1;}
		for (i=19;i<=271;i=i+(21*2)) { Pcntr.Buf_Index[i]=1;}
		for (i=41;i<=251;i=i+(21*2)) { Pcntr.Buf_Index[i]=1;}



		//color 1 -dole
		for(i=130; i<=174; i=i+(11*2)) { Pcntr.Buf_Index[i]=1;}
		// Row 4 columns 4 to 16 (indices 88 to 100) start diagonals whose colours repeat 2, 1, 3
		// from left to right; 99 and 100 are set singly. For example, 89, 111, 133, 155 and 177
		// ends at row 8 column 9.
		for(i=89; i<=177; i=i+(11*2)) { Pcntr.Buf_Index[i]=1;}
		for(i=92; i<=180; i=i+(11*2)) { Pcntr.Buf_Index[i]=1;}
		for(i=95; i<=183; i=i+(11*2)) { Pcntr.Buf_Index[i]=1;}
		for(i=98; i<=142; i=i+(11*2)) { Pcntr.Buf_Index[i]=1;}









		//color 2 - okolo
		for(i=45; i<=59; i=i+(2)) { Pcntr.Buf_Index[i]=2;}
		// Colour 2 fills row 0 columns 3 to 17, row 1 columns 4 to 16 and row 2 columns 3 to 17.
		// Colour 3 fills the same columns in rows 12, 11 and 10.
		for(i=25; i<=37; i=i+(2)) { Pcntr.Buf_Index[i]=2;}
		for(i=3; i<=17; i=i+(2)) { Pcntr.Buf_Index[i]=2;}

		//color 2 - stred
		for(i=88; i<=176; i=i+(11*2)) { Pcntr.Buf_Index[i]=2;}
		for(i=91; i<=179; i=i+(11*2)) { Pcntr.Buf_Index[i]=2;}
		for(i=94; i<=182; i=i+(11*2)) { Pcntr.Buf_Index[i]=2;}
		for(i=97; i<=163; i=i+(11*2)) { Pcntr.Buf_Index[i]=2;}


		// 100 is row 4 column 16, and 151 and 173 are row 7 column 4 and row 8 column 5, at the
		// lower left of the diagonal block.
		Pcntr.Buf_Index[100]=2;
		Pcntr.Buf_Index[151]=2;
		Pcntr.Buf_Index[173]=2;


		//color 3 - okolo
		for(i=255; i<=269; i=i+(2)) { Pcntr.Buf_Index[i]=3;}
		for(i=235; i<=247; i=i+(2)) { Pcntr.Buf_Index[i]=3;}
		for(i=213; i<=227; i=i+(2)) { Pcntr.Buf_Index[i]=3;}


		//color 3 - dole
		for(i=109; i<=175; i=i+(11*2)) { Pcntr.Buf_Index[i]=3;}
		for(i=90; i<=178; i=i+(11*2)) { Pcntr.Buf_Index[i]=3;}
		for(i=93; i<=181; i=i+(11*2)) { Pcntr.Buf_Index[i]=3;}
		for(i=96; i<=184; i=i+(11*2)) { Pcntr.Buf_Index[i]=3;}

		Pcntr.Buf_Index[172]=3;
		Pcntr.Buf_Index[121]=3;
		Pcntr.Buf_Index[99]=3;




		//create balls in level
		create_pole();
		
		
		





    }
}
