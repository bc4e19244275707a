/*
 * Each level method writes integer codes into Pcntr.Buf_Index (values 1 to 3, 9, or 0), sets
 * Pcntr.max_color first and calls create_pole last, so the board is built only once the buffer is
 * filled. Within a method the writes run in order, and a later write to an index replaces an
 * earlier one; levels 56, 61 and 63 use this to fill broadly and then blank cells. Cells a method
 * never writes keep whatever the buffer already held. The loops share the class field i as their
 * counter, not a local. Indices run from 0 to 272, and the strides used (2, 20, 21, 22, 42) fit a
 * grid 21 cells wide, the reading that level 61's border loops make plain.
 */
using UnityEngine;
 
public partial class sc01_init_class : MonoBehaviour 
{
	//----------------------------------------------------------------------
	// Script's Internal function
	//----------------------------------------------------------------------

    void	sc01_init_level_53()
    {
		// The cap equals the highest value this method writes, 3.
		Pcntr.max_color = 3;

		// slant to right
		for( i=66; i<=192; i+=42)
			Pcntr.Buf_Index[i] = 1;
		// Stride 42 is two rows of 21 in the same column, so 46 to 214 gives 46, 88, 130, 172,
		// 214: five cells of value 1 spaced one row apart.
		for( i=46; i<=214; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=52; i<=220; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=58; i<=226; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=80; i<=206; i+=42)
			Pcntr.Buf_Index[i] = 1;

		// Single writes place cells that no fixed-stride loop in this group reaches.
		Pcntr.Buf_Index[232] = 1;

		Pcntr.Buf_Index[212] = 1;
		Pcntr.Buf_Index[236] = 1;

		Pcntr.Buf_Index[240] = 1;
		Pcntr.Buf_Index[242] = 1;
		Pcntr.Buf_Index[246] = 1;

		Pcntr.Buf_Index[228] = 1;
		Pcntr.Buf_Index[250] = 1;

		Pcntr.Buf_Index[22] = 1;
		Pcntr.Buf_Index[44] = 1;
		Pcntr.Buf_Index[26] = 1;

		Pcntr.Buf_Index[30] = 1;
		Pcntr.Buf_Index[32] = 1;
		Pcntr.Buf_Index[36] = 1;
		Pcntr.Buf_Index[40] = 1;
		Pcntr.Buf_Index[60] = 1;

		// slant to right
		for( i=45; i<=213; i+=42)
			Pcntr.Buf_Index[i] = 2;
		// Same stride for value 2: 67 to 193 gives 67, 109, 151, 193.
		for( i=67; i<=193; i+=42)
			Pcntr.Buf_Index[i] = 2;
		for( i=91; i<=175; i+=42)
			Pcntr.Buf_Index[i] = 2;
		for( i=97; i<=181; i+=42)
			Pcntr.Buf_Index[i] = 2;

		Pcntr.Buf_Index[233] = 2;

		Pcntr.Buf_Index[215] = 2;
		Pcntr.Buf_Index[237] = 2;

		Pcntr.Buf_Index[153] = 2;
		Pcntr.Buf_Index[155] = 2;

		Pcntr.Buf_Index[111] = 2;
		Pcntr.Buf_Index[113] = 2;
		Pcntr.Buf_Index[115] = 2;
		Pcntr.Buf_Index[117] = 2;
		Pcntr.Buf_Index[119] = 2;

		Pcntr.Buf_Index[159] = 2;
		Pcntr.Buf_Index[161] = 2;

		Pcntr.Buf_Index[23] = 2;
		Pcntr.Buf_Index[47] = 2;
		Pcntr.Buf_Index[27] = 2;

		Pcntr.Buf_Index[29] = 2;
		Pcntr.Buf_Index[51] = 2;
		Pcntr.Buf_Index[73] = 2;

		Pcntr.Buf_Index[53] = 2;
		
		Pcntr.Buf_Index[33] = 2;

		// slant to right
		for( i=70; i<=196; i+=42)
			Pcntr.Buf_Index[i] = 3;
		// Value 3 columns: 76 to 202 gives 76, 118, 160, 202.
		for( i=76; i<=202; i+=42)
			Pcntr.Buf_Index[i] = 3;
		for( i=79; i<=205; i+=42)
			Pcntr.Buf_Index[i] = 3;
		for( i=59; i<=227; i+=42)
			Pcntr.Buf_Index[i] = 3;

		Pcntr.Buf_Index[132] = 3;
		Pcntr.Buf_Index[134] = 3;

		Pcntr.Buf_Index[157] = 3;

		Pcntr.Buf_Index[138] = 3;
		Pcntr.Buf_Index[140] = 3;

		Pcntr.Buf_Index[239] = 3;

		Pcntr.Buf_Index[219] = 3;
		Pcntr.Buf_Index[199] = 3;

		Pcntr.Buf_Index[221] = 3;

		Pcntr.Buf_Index[243] = 3;
		Pcntr.Buf_Index[245] = 3;

		Pcntr.Buf_Index[225] = 3;
		Pcntr.Buf_Index[249] = 3;

		Pcntr.Buf_Index[35] = 3;
		Pcntr.Buf_Index[57] = 3;

		Pcntr.Buf_Index[39] = 3;


		// Called only after every cell of the level has been written.
		create_pole();
	}

    void	sc01_init_level_54()
    {
		Pcntr.max_color = 3;

		// _/ (low color)
		for( i=233; i<=249; i+=2)
			Pcntr.Buf_Index[i] = 1;
		// Stride 2 takes every other cell along a row: 211 to 229 gives the ten odd indices 211,
		// 213, …, 229.
		for( i=211; i<=229; i+=2)
			Pcntr.Buf_Index[i] = 1;
		for( i=43; i<=61; i+=2)
			Pcntr.Buf_Index[i] = 1;
		for( i=23; i<=39; i+=2)
			Pcntr.Buf_Index[i] = 1;

		// _/ / (middle color)
		for( i=232; i<=250; i+=2)
			Pcntr.Buf_Index[i] = 2;
		// Value 2 uses the even indices beside the odd value-1 runs, so the two values alternate
		// cell by cell along rows 212 to 228 and 232 to 250.
		for( i=212; i<=228; i+=2)
			Pcntr.Buf_Index[i] = 2;
		for( i=150; i<=164; i+=2)
			Pcntr.Buf_Index[i] = 2;
		for( i=128; i<=144; i+=2)
			Pcntr.Buf_Index[i] = 2;
		for( i=108; i<=122; i+=2)
			Pcntr.Buf_Index[i] = 2;
		for( i=44; i<=60; i+=2)
			Pcntr.Buf_Index[i] = 2;
		for( i=22; i<=40; i+=2)
			Pcntr.Buf_Index[i] = 2;

		// / (high color)
		for( i=149; i<=165; i+=2)
			Pcntr.Buf_Index[i] = 3;
		for( i=129; i<=143; i+=2)
			Pcntr.Buf_Index[i] = 3;
		for( i=107; i<=123; i+=2)
			Pcntr.Buf_Index[i] = 3;

		// #
		Pcntr.Buf_Index[191] = 9;
		// Value 9 cells sit mostly three apart (193, 196, 199, 202, 205), leaving two-cell gaps
		// between them.
		Pcntr.Buf_Index[193] = 9;
		Pcntr.Buf_Index[196] = 9;
		Pcntr.Buf_Index[199] = 9;
		Pcntr.Buf_Index[202] = 9;
		Pcntr.Buf_Index[205] = 9;
		Pcntr.Buf_Index[207] = 9;

		Pcntr.Buf_Index[170] = 9;
		Pcntr.Buf_Index[172] = 9;
		Pcntr.Buf_Index[175] = 9;
		Pcntr.Buf_Index[178] = 9;
		Pcntr.Buf_Index[181] = 9;
		Pcntr.Buf_Index[184] = 9;
		Pcntr.Buf_Index[186] = 9;

		Pcntr.Buf_Index[100] = 9;
		Pcntr.Buf_Index[102] = 9;
		Pcntr.Buf_Index[86] = 9;
		Pcntr.Buf_Index[88] = 9;
		Pcntr.Buf_Index[91] = 9;
		Pcntr.Buf_Index[94] = 9;
		Pcntr.Buf_Index[97] = 9;

		Pcntr.Buf_Index[81] = 9;
		Pcntr.Buf_Index[79] = 9;
		Pcntr.Buf_Index[76] = 9;
		Pcntr.Buf_Index[73] = 9;
		Pcntr.Buf_Index[70] = 9;
		Pcntr.Buf_Index[67] = 9;
		Pcntr.Buf_Index[65] = 9;


		create_pole();
	}

    void	sc01_init_level_55()
    {
		Pcntr.max_color = 3;

		// Small in right-down
		for( i=148; i<=236; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// Stride 22 moves one row down and one column right, so 107 to 217 gives 107, 129, 151,
		// 173, 195, 217: a six-cell diagonal.
		for( i=107; i<=217; i+=22)
			Pcntr.Buf_Index[i] = 1;
		for( i=66; i<=198; i+=22)
			Pcntr.Buf_Index[i] = 1;
		for( i=47; i<=245; i+=22)
			Pcntr.Buf_Index[i] = 1;
		for( i=72; i<=226; i+=22)
			Pcntr.Buf_Index[i] = 1;
		for( i=75; i<=185; i+=22)
			Pcntr.Buf_Index[i] = 1;
		for( i=56; i<=166; i+=22)
			Pcntr.Buf_Index[i] = 1;

		// Big in left-down
		for( i=127; i<=237; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=86; i<=196; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=67; i<=199; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=26; i<=246; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=73; i<=205; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=76; i<=186; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=35; i<=145; i+=22)
			Pcntr.Buf_Index[i] = 2;

		// Big in right-up
		for( i=106; i<=216; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=87; i<=197; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=46; i<=200; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=27; i<=225; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=74; i<=206; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=55; i<=165; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=36; i<=124; i+=22)
			Pcntr.Buf_Index[i] = 3;


		create_pole();

    }

    void	sc01_init_level_56()
    {
		// Before the clear loops, two fill loops give every index from 0 to 272 a value: odd
		// indices get 1 and even indices get 2.
		Pcntr.max_color = 3;

		// Low color
		for( i=1; i<=271; i+=2)
			Pcntr.Buf_Index[i] = 1;
		// Middle color
		for( i=0; i<=272; i+=2)
			Pcntr.Buf_Index[i] = 2;


		// Clear it
		for( i=259; i<=265; i++)
			Pcntr.Buf_Index[i] = 0;
		// The clear loops run after the fill, so their zeros win; each run here covers five cells,
		// for example 189 to 193.
		for( i=189; i<=193; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=205; i<=209; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=168; i<=172; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=184; i<=188; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=100; i<=104; i++)
			Pcntr.Buf_Index[i] = 0;
		// This run is wider than the others: 79 to 88 is ten cells.
		for( i=79; i<=88; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=63; i<=67; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=7; i<=13; i++)
			Pcntr.Buf_Index[i] = 0;

		// Pairs of adjacent cells, such as 255 and 256, are blanked one by one because no single
		// stride covers them.
		Pcntr.Buf_Index[255] = 0;
		Pcntr.Buf_Index[256] = 0;
		Pcntr.Buf_Index[268] = 0;
		Pcntr.Buf_Index[269] = 0;
		Pcntr.Buf_Index[234] = 0;
		Pcntr.Buf_Index[235] = 0;
		Pcntr.Buf_Index[247] = 0;
		Pcntr.Buf_Index[248] = 0;
		Pcntr.Buf_Index[213] = 0;
		Pcntr.Buf_Index[214] = 0;
		Pcntr.Buf_Index[226] = 0;
		Pcntr.Buf_Index[227] = 0;
		Pcntr.Buf_Index[45] = 0;
		Pcntr.Buf_Index[46] = 0;
		Pcntr.Buf_Index[58] = 0;
		Pcntr.Buf_Index[59] = 0;
		Pcntr.Buf_Index[24] = 0;
		Pcntr.Buf_Index[25] = 0;
		Pcntr.Buf_Index[37] = 0;
		Pcntr.Buf_Index[38] = 0;
		Pcntr.Buf_Index[16] = 0;
		Pcntr.Buf_Index[17] = 0;
		Pcntr.Buf_Index[3] = 0;
		Pcntr.Buf_Index[4] = 0;

		create_pole();
	}
    void 	sc01_init_level_57()
    {
		Pcntr.max_color = 3;

		// First line
		for( i=1; i<=253; i+=42)
			Pcntr.Buf_Index[i] = 1;
		// Stride 42 from odd starts 1 to 9 gives seven cells per loop, 1, 43, 85, 127, 169, 211,
		// 253 for the first, so every value-1 cell has an odd index.
		for( i=3; i<=255; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=5; i<=257; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=7; i<=259; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=9; i<=261; i+=42)
			Pcntr.Buf_Index[i] = 1;

		// Second line
		for( i=232; i<=250; i+=2)
			Pcntr.Buf_Index[i] = 3;
		// Value 3 fills even indices only, in ten-cell runs whose starts are 42 apart (232, 190,
		// 148, …), so it never lands on the odd-index value-1 or value-2 cells.
		for( i=190; i<=208; i+=2)
			Pcntr.Buf_Index[i] = 3;
		for( i=148; i<=166; i+=2)
			Pcntr.Buf_Index[i] = 3;
		for( i=106; i<=124; i+=2)
			Pcntr.Buf_Index[i] = 3;
		for( i=64; i<=82; i+=2)
			Pcntr.Buf_Index[i] = 3;
		for( i=22; i<=40; i+=2)
			Pcntr.Buf_Index[i] = 3;


		// Third line
		for( i=33; i<=243; i+=42)
			Pcntr.Buf_Index[i] = 2;
		// Value 2 starts at 33 to 41, which differ from the value-1 starts 1 to 9 modulo 42, so
		// the two sets of columns never share a cell.
		for( i=35; i<=245; i+=42)
			Pcntr.Buf_Index[i] = 2;
		for( i=37; i<=247; i+=42)
			Pcntr.Buf_Index[i] = 2;
		for( i=39; i<=249; i+=42)
			Pcntr.Buf_Index[i] = 2;
		for( i=41; i<=251; i+=42)
			Pcntr.Buf_Index[i] = 2;


		create_pole();
	}


    void	sc01_init_level_58()
    {
		Pcntr.max_color = 3;

		//---- clockwise /
		// Low
		for( i=125; i<=225; i+=20)
			Pcntr.Buf_Index[i] = 1;
		// Stride 20 moves one row down and one column left: 123 to 183 gives 123, 143, 163, 183.
		for( i=123; i<=183; i+=20)
			Pcntr.Buf_Index[i] = 1;
		for( i=121; i<=161; i+=20)
			Pcntr.Buf_Index[i] = 1;
		for( i=19; i<=139; i+=20)
			Pcntr.Buf_Index[i] = 1;
		for( i=17; i<=77; i+=20)
			Pcntr.Buf_Index[i] = 1;
		for( i=15; i<=55; i+=20)
			Pcntr.Buf_Index[i] = 1;
		Pcntr.Buf_Index[247] = 1;
		Pcntr.Buf_Index[117] = 1;
		Pcntr.Buf_Index[11] = 1;
		Pcntr.Buf_Index[13] = 1;
		Pcntr.Buf_Index[33] = 1;
		// Middle
		for( i=192; i<=236; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// Stride 22 for value 2: 172 to 238 gives 172, 194, 216, 238.
		for( i=172; i<=238; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=86; i<=240; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=66; i<=132; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=46; i<=134; i+=22)
			Pcntr.Buf_Index[i] = 2;
		Pcntr.Buf_Index[212] = 2;
		Pcntr.Buf_Index[232] = 2;
		Pcntr.Buf_Index[234] = 2;
		Pcntr.Buf_Index[106] = 2;
		Pcntr.Buf_Index[126] = 2;
		Pcntr.Buf_Index[128] = 2;
		Pcntr.Buf_Index[26] = 2;
		Pcntr.Buf_Index[4] = 2;
		// High
		for( i=191; i<=235; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// Value 3 loops use stride 22 from odd starts, beside the even-start value-2 diagonals:
		// 171, 193, 215, 237.
		for( i=171; i<=237; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=107; i<=239; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=87; i<=131; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=67; i<=133; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=25; i<=135; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=116; i<=226; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=118; i<=184; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=120; i<=164; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=12; i<=144; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=14; i<=80; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=16; i<=60; i+=22)
			Pcntr.Buf_Index[i] = 3;
		Pcntr.Buf_Index[211] = 3;
		Pcntr.Buf_Index[231] = 3;
		Pcntr.Buf_Index[233] = 3;
		Pcntr.Buf_Index[127] = 3;
		Pcntr.Buf_Index[18] = 3;
		Pcntr.Buf_Index[20] = 3;
		Pcntr.Buf_Index[40] = 3;
		Pcntr.Buf_Index[246] = 3;
		Pcntr.Buf_Index[124] = 3;
		Pcntr.Buf_Index[5] = 3;
		// Last line
		for( i=252; i<=272; i++)
			Pcntr.Buf_Index[i] = 9; 


		// Called after the last assignment, which sets all 21 cells of indices 252 to 272 to 9.
		create_pole();
    }


    void	sc01_init_level_59()
    {
		Pcntr.max_color = 3;


		// Low color
		for( i=147; i<=235; i+=22)
			Pcntr.Buf_Index[i] = 1;
		for( i=8; i<=250; i+=22)
			Pcntr.Buf_Index[i] = 1;
		for( i=12; i<=188; i+=22)
			Pcntr.Buf_Index[i] = 1;

		// Middle color
		for( i=42; i<=240; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// 2 to 266 with stride 22 places one cell in each of the 13 rows: 2, 24, …, 266.
		for( i=2; i<=266; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=13; i<=167; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=17; i<=83; i+=22)
			Pcntr.Buf_Index[i] = 2;

		// High color
		for( i=168; i<=256; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=63; i<=261; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=3; i<=267; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=7; i<=271; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=18; i<=62; i+=22)
			Pcntr.Buf_Index[i] = 3;
			

		create_pole();
    }

    void	sc01_init_level_60()
    {
		Pcntr.max_color = 3;

		//----------------------------------
		// Low color
		//----------------------------------

		// _/ (low color)
		for( i=43; i<=61; i+=2)
			Pcntr.Buf_Index[i] = 1;
		for( i=23; i<=39; i+=2)
			Pcntr.Buf_Index[i] = 1;
		// |
		for( i=85; i<=211; i+=42)
			Pcntr.Buf_Index[i] = 1;
		// Stride 42 from 65 gives 65, 107, 149, 191, 233.
		for( i=65; i<=233; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=81; i<=249; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=61; i<=229; i+=42)
			Pcntr.Buf_Index[i] = 1;


		//----------------------------------
		// Middle color
		//----------------------------------
		// _/ / (middle color)
		for( i=44; i<=60; i+=2)
			Pcntr.Buf_Index[i] = 2;
		for( i=22; i<=40; i+=2)
			Pcntr.Buf_Index[i] = 2;
		//   /
		for( i=64; i<=232; i+=42)
			Pcntr.Buf_Index[i] = 2;
		for( i=86; i<=212; i+=42)
			Pcntr.Buf_Index[i] = 2;
		for( i=60; i<=228; i+=42)
			Pcntr.Buf_Index[i] = 2;
		for( i=82; i<=250; i+=42)
			Pcntr.Buf_Index[i] = 2;
		// //
		for( i=136; i<=196; i+=20)
			Pcntr.Buf_Index[i] = 2;
		// Stride 20 from 72 gives 72, 92, 112, 132, 152, 172, 192.
		for( i=72; i<=192; i+=20)
			Pcntr.Buf_Index[i] = 2;
		for( i=68; i<=108; i+=20)
			Pcntr.Buf_Index[i] = 2;
		// This loop and the stride-20 loop above both start at 136 with value 2, so two diagonals
		// leave that cell in opposite directions.
		for( i=136; i<=202; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=74; i<=206; i+=22)
			Pcntr.Buf_Index[i] = 2;
		for( i=78; i<=122; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// /
		for( i=214; i<=226; i+=2)
			Pcntr.Buf_Index[i] = 2;
		for( i=234; i<=248; i+=2)
			Pcntr.Buf_Index[i] = 2;

		//----------------------------------
		// High color
		//----------------------------------
		// /
		for( i=77; i<=143; i+=22)
			Pcntr.Buf_Index[i] = 3;
		for( i=73; i<=205; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// Cell 73 is also written by the loop above with the same value 3, so the repeat changes
		// nothing.
		for( i=73; i<=193; i+=20)
			Pcntr.Buf_Index[i] = 3;
		for( i=69; i<=129; i+=20)
			Pcntr.Buf_Index[i] = 3;
		for( i=213; i<=227; i+=2)
			Pcntr.Buf_Index[i] = 3;
		for( i=235; i<=247; i+=2)
			Pcntr.Buf_Index[i] = 3;
		Pcntr.Buf_Index[197] = 3;
		Pcntr.Buf_Index[201] = 3;
		// With stride 2 this loop touches only 177 and 179.
		for( i=177; i<=179; i+=2)
			Pcntr.Buf_Index[i] = 3;
		Pcntr.Buf_Index[157] = 3;

		create_pole();
    }

    void	sc01_init_level_61()
    {
		Pcntr.max_color = 3;

		// The integer overload of Random.Range excludes its upper bound, so each even index gets
		// 1, 2 or 3, never above max_color; odd indices are not written.
		for( i=0; i<=272; i+=2)
			Pcntr.Buf_Index[i] = Random.Range( 1, 4);

		// Clears 0, 21, 42, …, 252, the first cell of each 21-cell row, after the random fill.
		for( i=0; i<=252; i+=21)
			Pcntr.Buf_Index[i] = 0;

		// Clears 20, 41, …, 272, the last cell of each row.
		for( i=20; i<=272; i+=21)
			Pcntr.Buf_Index[i] = 0;

		// Clears the bottom row 252 to 272, including the corners already blanked by the two
		// column loops.
		for( i=252; i<=272; i++)
			Pcntr.Buf_Index[i] = 0;

		// Clears the top row 0 to 20, so every border cell ends at 0 whatever value the random
		// fill gave it.
		for( i=0; i<=20; i++)
			Pcntr.Buf_Index[i] = 0;


		create_pole();

    }

    void	sc01_init_level_62()
    {
		Pcntr.max_color = 3;

		// = 0L
		for( i=22; i<=232; i+=42)
			Pcntr.Buf_Index[i] = 3;
		// Stride 42 from 26 gives six value-3 cells on even indices: 26, 68, 110, 152, 194, 236.
		for( i=26; i<=236; i+=42)
			Pcntr.Buf_Index[i] = 3;
		for( i=30; i<=240; i+=42)
			Pcntr.Buf_Index[i] = 3;
		for( i=34; i<=244; i+=42)
			Pcntr.Buf_Index[i] = 3;
		for( i=38; i<=248; i+=42)
			Pcntr.Buf_Index[i] = 3;
		// = lv44
		for( i=45; i<=213; i+=42)
			Pcntr.Buf_Index[i] = 1;
		// Value 1 uses odd starts, so it never overwrites the even-index value-3 cells: 49 to 217
		// gives 49, 91, 133, 175, 217.
		for( i=49; i<=217; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=53; i<=221; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=57; i<=225; i+=42)
			Pcntr.Buf_Index[i] = 1;
		for( i=61; i<=229; i+=42)
			Pcntr.Buf_Index[i] = 1;

		create_pole();
    }
    void	sc01_init_level_63()
    {
		// Three passes write diagonals of stride 22 for values 1, 2 and 3, and then clear loops
		// blank whole runs and the first column, overwriting some of those diagonal cells.
		Pcntr.max_color = 3;

		// = = = = = = = = = =

		// $ 
		for( i=210; i<=254; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=147; i<=257; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=84; i<=260; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=21; i<=263; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=2; i<=266; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=5; i<=269; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=8; i<=272; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=11; i<=209; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=14; i<=146; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// $ 
		for( i=17; i<=83; i+=22)
			Pcntr.Buf_Index[i] = 1;
		// &
		Pcntr.Buf_Index[20] = 1;

		// = = = = = = = = = =

		// $
		for( i=189; i<=255; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=126; i<=258; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=63; i<=261; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=0; i<=264; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=3; i<=267; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=6; i<=270; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=9; i<=251; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=12; i<=188; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=15; i<=125; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// $ 
		for( i=18; i<=62; i+=22)
			Pcntr.Buf_Index[i] = 2;
		// (
		Pcntr.Buf_Index[252] = 2;
		
		// = = = = = = = = = =

		// 0L
		for( i=231; i<=253; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=168; i<=256; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=105; i<=259; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=42; i<=262; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=1; i<=265; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=4; i<=268; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=7; i<=271; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=10; i<=230; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=13; i<=167; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=16; i<=104; i+=22)
			Pcntr.Buf_Index[i] = 3;
		// 0L
		for( i=19; i<=41; i+=22)
			Pcntr.Buf_Index[i] = 3;
		
		// = = = = = = = = = =
		//---- clear it

		for( i=0; i<=18; i++)
			Pcntr.Buf_Index[i] = 0;
		// Clears 64 to 81, eighteen cells, after all colour writes; the run before it blanks 0 to
		// 18 the same way, which removes the value-1 cell at 8.
		for( i=64; i<=81; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=106; i<=123; i++)
			Pcntr.Buf_Index[i] = 0;
		// This run blanks only 127, 128 and 129.
		for( i=127; i<=129; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=148; i<=165; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=190; i<=207; i++)
			Pcntr.Buf_Index[i] = 0;
		for( i=253; i<=270; i++)
			Pcntr.Buf_Index[i] = 0;
		// Runs last and blanks the first cell of each row: the 2 written at 252 and the 1 written
		// at 21 both become 0, while cell 20 keeps its 1 because no clear loop reaches it.
		for( i=0; i<=252; i+=21)
			Pcntr.Buf_Index[i] = 0;


		// Called once the clears have finished, so the board is built from the cleared buffer.
		create_pole();
    }

}
