/*
 * Fills the level's starting cell buffer `Pcntr.Buf_Index` with fixed or random values, one method
 * per level, and then calls `create_pole` to build the field from it. Each method first sets
 * `Pcntr.max_color`, then writes values 1 to 3 and sometimes 0 or 9 into chosen indices between 0
 * and 272. Later writes overwrite earlier ones, so the order of the loops decides the final board.
 * The loop counter `i` is a class member rather than a local, so these methods share it. Cells a
 * method does not write keep whatever value they already held.
 */
using UnityEngine;
using System;

public partial class sc01_init_class : MonoBehaviour
{
	/// <summary>
	/// Builds the board only from single writes, with no loops, so each cell can be edited on its
	/// own.
	/// </summary>
	private void sc01_init_level_82 ()
	{
		// Every method here sets the colour count before writing cells, and the cell values below
		// stay within 1 to `max_color`.
		Pcntr.max_color = 3;
		// Cells for value 1 are listed in groups that are mostly six indices apart, for example
		// 172, 178 and 184.
		Pcntr.Buf_Index [172] = 1;
		Pcntr.Buf_Index [178] = 1;
		Pcntr.Buf_Index [184] = 1;
		Pcntr.Buf_Index [150] = 1;
		Pcntr.Buf_Index [152] = 1;
		Pcntr.Buf_Index [156] = 1;
		Pcntr.Buf_Index [158] = 1;
		Pcntr.Buf_Index [162] = 1;
		Pcntr.Buf_Index [164] = 1;
		Pcntr.Buf_Index [130] = 1;
		Pcntr.Buf_Index [136] = 1;
		Pcntr.Buf_Index [142] = 1;
		Pcntr.Buf_Index [106] = 1;
		Pcntr.Buf_Index [112] = 1;
		Pcntr.Buf_Index [118] = 1;
		Pcntr.Buf_Index [124] = 1;
		Pcntr.Buf_Index [67] = 1;
		Pcntr.Buf_Index [73] = 1;
		Pcntr.Buf_Index [79] = 1;
		Pcntr.Buf_Index [43] = 1;
		Pcntr.Buf_Index [49] = 1;
		Pcntr.Buf_Index [55] = 1;
		Pcntr.Buf_Index [61] = 1;
		Pcntr.Buf_Index [21] = 1;
		Pcntr.Buf_Index [23] = 1;
		Pcntr.Buf_Index [27] = 1;
		Pcntr.Buf_Index [29] = 1;
		Pcntr.Buf_Index [33] = 1;
		Pcntr.Buf_Index [35] = 1;
		Pcntr.Buf_Index [39] = 1;
		Pcntr.Buf_Index [41] = 1;
		Pcntr.Buf_Index [19] = 1;
		Pcntr.Buf_Index [13] = 1;
		Pcntr.Buf_Index [1] = 1;
		Pcntr.Buf_Index [7] = 1;
		// No index is written twice in this method, so the order of these three blocks does not
		// change the result.
		Pcntr.Buf_Index [256] = 2;
		Pcntr.Buf_Index [262] = 2;
		Pcntr.Buf_Index [268] = 2;
		Pcntr.Buf_Index [232] = 2;
		Pcntr.Buf_Index [238] = 2;
		Pcntr.Buf_Index [244] = 2;
		Pcntr.Buf_Index [250] = 2;
		Pcntr.Buf_Index [210] = 2;
		Pcntr.Buf_Index [212] = 2;
		Pcntr.Buf_Index [216] = 2;
		Pcntr.Buf_Index [218] = 2;
		Pcntr.Buf_Index [222] = 2;
		Pcntr.Buf_Index [224] = 2;
		Pcntr.Buf_Index [228] = 2;
		Pcntr.Buf_Index [230] = 2;
		Pcntr.Buf_Index [190] = 2;
		Pcntr.Buf_Index [196] = 2;
		Pcntr.Buf_Index [202] = 2;
		Pcntr.Buf_Index [208] = 2;
		Pcntr.Buf_Index [100] = 2;
		Pcntr.Buf_Index [94] = 2;
		Pcntr.Buf_Index [88] = 2;
		Pcntr.Buf_Index [80] = 2;
		Pcntr.Buf_Index [78] = 2;
		Pcntr.Buf_Index [74] = 2;
		Pcntr.Buf_Index [72] = 2;
		Pcntr.Buf_Index [68] = 2;
		Pcntr.Buf_Index [66] = 2;
		Pcntr.Buf_Index [46] = 2;
		Pcntr.Buf_Index [52] = 2;
		Pcntr.Buf_Index [58] = 2;
		Pcntr.Buf_Index [22] = 2;
		Pcntr.Buf_Index [28] = 2;
		Pcntr.Buf_Index [34] = 2;
		Pcntr.Buf_Index [40] = 2;
		Pcntr.Buf_Index [255] = 3;
		Pcntr.Buf_Index [257] = 3;
		Pcntr.Buf_Index [261] = 3;
		Pcntr.Buf_Index [263] = 3;
		Pcntr.Buf_Index [267] = 3;
		Pcntr.Buf_Index [269] = 3;
		Pcntr.Buf_Index [235] = 3;
		Pcntr.Buf_Index [241] = 3;
		Pcntr.Buf_Index [247] = 3;
		Pcntr.Buf_Index [211] = 3;
		Pcntr.Buf_Index [217] = 3;
		Pcntr.Buf_Index [223] = 3;
		Pcntr.Buf_Index [229] = 3;
		Pcntr.Buf_Index [151] = 3;
		Pcntr.Buf_Index [157] = 3;
		Pcntr.Buf_Index [163] = 3;
		Pcntr.Buf_Index [127] = 3;
		Pcntr.Buf_Index [133] = 3;
		Pcntr.Buf_Index [139] = 3;
		Pcntr.Buf_Index [145] = 3;
		Pcntr.Buf_Index [105] = 3;
		Pcntr.Buf_Index [107] = 3;
		Pcntr.Buf_Index [111] = 3;
		Pcntr.Buf_Index [113] = 3;
		Pcntr.Buf_Index [117] = 3;
		Pcntr.Buf_Index [119] = 3;
		Pcntr.Buf_Index [123] = 3;
		Pcntr.Buf_Index [125] = 3;
		Pcntr.Buf_Index [103] = 3;
		Pcntr.Buf_Index [97] = 3;
		Pcntr.Buf_Index [91] = 3;
		Pcntr.Buf_Index [85] = 3;
		// Runs only after every cell for this level has been written, because it is the last call
		// in each method.
		create_pole ();
	}

	private void sc01_init_level_83 ()
	{
		Pcntr.max_color = 3;
		// Stepping by 22 moves one row down and one column right if rows are 21 cells wide. Here
		// `i` takes 210, 232 and 254, which is three cells of value 1.
		for (i=210; i<=254; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=147; i<=257; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=84; i<=260; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=21; i<=263; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=2; i<=266; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=5; i<=269; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=8; i<=272; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=11; i<=209; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=14; i<=146; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=17; i<=83; i+=22) Pcntr.Buf_Index [i] = 1;
		// Index 20 lies outside every value-1 loop, so it is set on its own.
		Pcntr.Buf_Index [20] = 1;	  
		for (i=189; i<=255; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=126; i<=258; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=63; i<=261; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=0; i<=264; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=3; i<=267; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=6; i<=270; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=9; i<=251; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=12; i<=188; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=15; i<=125; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=18; i<=62; i+=22) Pcntr.Buf_Index [i] = 2;
		Pcntr.Buf_Index [252] = 2;	  
		for (i=231; i<=253; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=168; i<=256; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=105; i<=259; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=42; i<=262; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=1; i<=265; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=4; i<=268; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=7; i<=271; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=10; i<=230; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=13; i<=167; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=16; i<=104; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=19; i<=41; i+=22) Pcntr.Buf_Index [i] = 3;
		// The zero loops come after all colour loops and clear cells already coloured. For
		// example, this loop clears 10, 30, …, 210, a diagonal running the other way with a step
		// of 20.
		for (i=10; i<=210; i+=20) Pcntr.Buf_Index [i] = 0;
		for (i=11; i<=231; i+=20) Pcntr.Buf_Index [i] = 0;
		for (i=12; i<=252; i+=20) Pcntr.Buf_Index [i] = 0;
		for (i=13; i<=253; i+=20) Pcntr.Buf_Index [i] = 0;
		for (i=19; i<=259; i+=20) Pcntr.Buf_Index [i] = 0;
		for (i=20; i<=260; i+=20) Pcntr.Buf_Index [i] = 0;
		for (i=41; i<=261; i+=20) Pcntr.Buf_Index [i] = 0;
		for (i=62; i<=262; i+=20) Pcntr.Buf_Index [i] = 0;
		// These single clears cover corner cells that the diagonal zero loops do not reach.
		Pcntr.Buf_Index [271] = 0;
		Pcntr.Buf_Index [272] = 0;
		Pcntr.Buf_Index [251] = 0;
		Pcntr.Buf_Index [21] = 0;
		Pcntr.Buf_Index [1] = 0;
		Pcntr.Buf_Index [0] = 0;

		create_pole ();
	}

	/// <summary>
	/// Uses the same diagonal colour fill as level 83 but clears a different set of cells
	/// afterwards.
	/// </summary>
	private void sc01_init_level_84 ()
	{
		Pcntr.max_color = 3;
		for (i=210; i<=254; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=147; i<=257; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=84; i<=260; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=21; i<=263; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=2; i<=266; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=5; i<=269; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=8; i<=272; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=11; i<=209; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=14; i<=146; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=17; i<=83; i+=22) Pcntr.Buf_Index [i] = 1;
		Pcntr.Buf_Index [20] = 1;	  
		for (i=189; i<=255; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=126; i<=258; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=63; i<=261; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=0; i<=264; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=3; i<=267; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=6; i<=270; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=9; i<=251; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=12; i<=188; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=15; i<=125; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=18; i<=62; i+=22) Pcntr.Buf_Index [i] = 2;
		Pcntr.Buf_Index [252] = 2;	  
		for (i=231; i<=253; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=168; i<=256; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=105; i<=259; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=42; i<=262; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=1; i<=265; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=4; i<=268; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=7; i<=271; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=10; i<=230; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=13; i<=167; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=16; i<=104; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=19; i<=41; i+=22) Pcntr.Buf_Index [i] = 3;
		// Clears the first 21 indices, which is one full row if rows are 21 wide.
		for (i=0; i<=20; i++) Pcntr.Buf_Index [i] = 0;
		// With a step of 21 each loop clears one column from the second row down. Starting at 21,
		// 23, …, 41 gives every even column from 0 to 20. Only the odd columns below the first row
		// keep their colours.
		for (i=21; i<=252; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=23; i<=233; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=25; i<=235; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=27; i<=237; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=29; i<=239; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=31; i<=241; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=33; i<=243; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=35; i<=245; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=37; i<=247; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=39; i<=249; i+=21) Pcntr.Buf_Index [i] = 0;
		for (i=41; i<=272; i+=21) Pcntr.Buf_Index [i] = 0;

		create_pole ();
	}

	/// <summary>
	/// Only value 1 is placed, although `max_color` is 3.
	/// </summary>
	private void sc01_init_level_85 ()
	{
		Pcntr.max_color = 3;
		// Writes value 1 to every odd index from 1 to 251. Because 21 is odd, these alternate
		// along each row rather than filling whole columns.
		for (i=1; i<=251; i+=2) Pcntr.Buf_Index [i] = 1;
		// These writes come after the odd-index fill and win where they meet. Index 21 becomes 9
		// although it was first set to 1.
		for (i=0; i<=231; i+=21) Pcntr.Buf_Index [i] = 9;
		for (i=252; i<=272; i++) Pcntr.Buf_Index [i] = 9;
		
		create_pole ();
	}

	/// <summary>
	/// Mixes diagonal loops with steps of 20 and 22 and single cells, then rewrites some diagonals
	/// with value 2 at the end.
	/// </summary>
	private void sc01_init_level_86 ()
	{
		Pcntr.max_color = 3;
		// Writes 12, 32, …, 132, which is seven cells of value 1.
		for (i=12; i<=132; i+=20) Pcntr.Buf_Index [i] = 1;
		for (i=10; i<=110; i+=20) Pcntr.Buf_Index [i] = 1;
		for (i=161; i<=261; i+=20) Pcntr.Buf_Index [i] = 1;
		for (i=16; i<=256; i+=20) Pcntr.Buf_Index [i] = 1;
		for (i=183; i<=271; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=0; i<=88; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=2; i<=68; i+=22) Pcntr.Buf_Index [i] = 1;
		Pcntr.Buf_Index [211] = 1;
		Pcntr.Buf_Index [191] = 1;
		Pcntr.Buf_Index [171] = 1;
		Pcntr.Buf_Index [169] = 1;
		Pcntr.Buf_Index [149] = 1;
		Pcntr.Buf_Index [127] = 1;
		Pcntr.Buf_Index [166] = 1;
		Pcntr.Buf_Index [144] = 1;
		Pcntr.Buf_Index [122] = 1;
		Pcntr.Buf_Index [124] = 1;
		Pcntr.Buf_Index [102] = 1;
		Pcntr.Buf_Index [82] = 1;

		for (i=15; i<=255; i+=20) Pcntr.Buf_Index [i] = 2;
		for (i=17; i<=257; i+=20) Pcntr.Buf_Index [i] = 2;
		Pcntr.Buf_Index [190] = 2;
		Pcntr.Buf_Index [170] = 2;
		Pcntr.Buf_Index [150] = 2;
		Pcntr.Buf_Index [148] = 2;
		Pcntr.Buf_Index [128] = 2;
		Pcntr.Buf_Index [106] = 2;
		Pcntr.Buf_Index [145] = 2;
		Pcntr.Buf_Index [123] = 2;
		Pcntr.Buf_Index [103] = 2;
		Pcntr.Buf_Index [101] = 2;
		Pcntr.Buf_Index [81] = 2;
		Pcntr.Buf_Index [61] = 2;

		for (i=140; i<=260; i+=20) Pcntr.Buf_Index [i] = 3;
		for (i=162; i<=262; i+=20) Pcntr.Buf_Index [i] = 3;		
		for (i=11; i<=111; i+=20) Pcntr.Buf_Index [i] = 3;
		// These three loops run after the value-3 loops and write value 2, so any overlap with
		// earlier cells ends up as 2.
		for (i=1; i<=89; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=184; i<=272; i+=22) Pcntr.Buf_Index [i] = 2;
		for (i=204; i<=270; i+=22) Pcntr.Buf_Index [i] = 2;
		
		create_pole ();
	}

	/// <summary>
	/// Builds the board from short runs stepping by 2 along a row and diagonals stepping by 20,
	/// then places value 9 last.
	/// </summary>
	private void sc01_init_level_87 ()
	{
		Pcntr.max_color = 3;		
		// Writes 108, 110, 112 and 114, which are every second cell in one short row segment.
		for (i=108; i<=114; i+=2) Pcntr.Buf_Index [i] = 1;
		for (i=86; i<=94; i+=2) Pcntr.Buf_Index [i] = 1;
		for (i=44; i<=52; i+=2) Pcntr.Buf_Index [i] = 1;
		for (i=24; i<=30; i+=2) Pcntr.Buf_Index [i] = 1;
		for (i=208; i<=248; i+=20) Pcntr.Buf_Index [i] = 1;
		for (i=145; i<=225; i+=20) Pcntr.Buf_Index [i] = 1;
		for (i=82; i<=182; i+=20) Pcntr.Buf_Index [i] = 1;
		for (i=59; i<=139; i+=20) Pcntr.Buf_Index [i] = 1;
		
		for (i=234; i<=240; i+=2) Pcntr.Buf_Index [i] = 2;
		for (i=212; i<=220; i+=2) Pcntr.Buf_Index [i] = 2;
		for (i=170; i<=178; i+=2) Pcntr.Buf_Index [i] = 2;
		for (i=150; i<=156; i+=2) Pcntr.Buf_Index [i] = 2;
		Pcntr.Buf_Index [190] = 2;
		for (i=187; i<=247; i+=20) Pcntr.Buf_Index [i] = 2;
		for (i=124; i<=204; i+=20) Pcntr.Buf_Index [i] = 2;
		for (i=81; i<=181; i+=20) Pcntr.Buf_Index [i] = 2;
		for (i=38; i<=118; i+=20) Pcntr.Buf_Index [i] = 2;

		for (i=233; i<=239; i+=2) Pcntr.Buf_Index [i] = 3;
		for (i=211; i<=219; i+=2) Pcntr.Buf_Index [i] = 3;
		for (i=169; i<=177; i+=2) Pcntr.Buf_Index [i] = 3;		
		for (i=149; i<=155; i+=2) Pcntr.Buf_Index [i] = 3;
		for (i=107; i<=113; i+=2) Pcntr.Buf_Index [i] = 3;
		for (i=85; i<=93; i+=2) Pcntr.Buf_Index [i] = 3;
		for (i=43; i<=51; i+=2) Pcntr.Buf_Index [i] = 3;
		for (i=23; i<=29; i+=2) Pcntr.Buf_Index [i] = 3;
		for (i=166; i<=226; i+=20) Pcntr.Buf_Index [i] = 3;		
		for (i=103; i<=203; i+=20) Pcntr.Buf_Index [i] = 3;
		for (i=60; i<=160; i+=20) Pcntr.Buf_Index [i] = 3;
		for (i=37; i<=97; i+=20) Pcntr.Buf_Index [i] = 3;
		
		// Written last, so the value 9 cells take precedence over any colour set above. Index 12
		// plus steps of 21 gives one full column of 13 cells, from 12 to 264.
		for (i=12; i<=264; i+=21) Pcntr.Buf_Index [i] = 9;
		// Writes eight neighbouring indices, 128 to 135, as value 9.
		for (i=128; i<=135; i++) Pcntr.Buf_Index [i] = 9;
		
		create_pole ();
	}

	/// <summary>
	/// A step of 42 moves two rows down if rows are 21 wide, so each loop fills one column on every
	/// second row.
	/// </summary>
	private void sc01_init_level_88 ()
	{
		Pcntr.max_color = 3;
		// Writes 0, 42, 84, 126, 168, 210 and 252, which is seven cells of value 3.
		for (i=0; i<=252; i+=42) Pcntr.Buf_Index [i] = 3;
		for (i=2; i<=254; i+=42) Pcntr.Buf_Index [i] = 3;
		for (i=4; i<=256; i+=42) Pcntr.Buf_Index [i] = 3;
		
		for (i=16; i<=268; i+=42) Pcntr.Buf_Index [i] = 2;
		for (i=18; i<=270; i+=42) Pcntr.Buf_Index [i] = 2;
		for (i=20; i<=272; i+=42) Pcntr.Buf_Index [i] = 2;
		
		// The value-1 loops start at odd indices 27 to 35, between the value-3 and value-2
		// columns, and end at 237 to 245.
		for (i=27; i<=237; i+=42) Pcntr.Buf_Index [i] = 1;
		for (i=29; i<=239; i+=42) Pcntr.Buf_Index [i] = 1;
		for (i=31; i<=241; i+=42) Pcntr.Buf_Index [i] = 1;
		for (i=33; i<=243; i+=42) Pcntr.Buf_Index [i] = 1;
		for (i=35; i<=245; i+=42) Pcntr.Buf_Index [i] = 1;
				
		create_pole ();
	}

	/// <summary>
	/// Gives each play of this level a different board, because the values are random.
	/// </summary>
	private void sc01_init_level_89 ()
	{
		Pcntr.max_color = 3;
		// The integer overload of `UnityEngine.Random.Range` excludes its upper bound, so each
		// even index gets 1 or 2 and never 3. Odd indices are not written by this method.
		for (i=0; i<=272; i+=2) Pcntr.Buf_Index [i] = UnityEngine.Random.Range (1, 3);
		
		create_pole ();
	}

	/// <summary>
	/// Pairs of diagonals with steps of 22 and 20 cross, and the later value-3 loops overwrite some
	/// cells set earlier.
	/// </summary>
	private void sc01_init_level_90 ()
	{
		Pcntr.max_color = 3;
		
		// Writes 127, 149, …, 259, which is seven cells of value 1.
		for (i=127; i<=259; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=129; i<=261; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=1; i<=133; i+=22) Pcntr.Buf_Index [i] = 1;
		for (i=3; i<=135; i+=22) Pcntr.Buf_Index [i] = 1;
		Pcntr.Buf_Index [199] = 1;
		Pcntr.Buf_Index [177] = 1;
		Pcntr.Buf_Index [179] = 1;
		Pcntr.Buf_Index [73] = 1;
		Pcntr.Buf_Index [51] = 1;
		Pcntr.Buf_Index [53] = 1;
		Pcntr.Buf_Index [29] = 1;
		Pcntr.Buf_Index [31] = 1;
		Pcntr.Buf_Index [33] = 1;
		
		// Writes 17, 37, …, 137, which is seven cells of value 2.
		for (i=17; i<=137; i+=20) Pcntr.Buf_Index [i] = 2;
		for (i=19; i<=139; i+=20) Pcntr.Buf_Index [i] = 2;
		for (i=143; i<=263; i+=20) Pcntr.Buf_Index [i] = 2;
		for (i=145; i<=265; i+=20) Pcntr.Buf_Index [i] = 2;
		Pcntr.Buf_Index [220] = 2;
		Pcntr.Buf_Index [200] = 2;
		Pcntr.Buf_Index [198] = 2;
		Pcntr.Buf_Index [176] = 2;
		Pcntr.Buf_Index [178] = 2;
		Pcntr.Buf_Index [180] = 2;
		Pcntr.Buf_Index [30] = 2;
		Pcntr.Buf_Index [32] = 2;
		Pcntr.Buf_Index [52] = 2;
		
		// These value-3 diagonals run after the value-1 and value-2 writes, so any shared index
		// ends up as 3.
		for (i=126; i<=258; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=128; i<=260; i+=22) Pcntr.Buf_Index [i] = 3;		
		for (i=0; i<=132; i+=22) Pcntr.Buf_Index [i] = 3;
		for (i=2; i<=134; i+=22) Pcntr.Buf_Index [i] = 3;
		
		// The last four loops repeat the step-20 pattern one index to the right of the value-2
		// loops, starting at 18, 20, 144 and 146.
		for (i=18; i<=138; i+=20) Pcntr.Buf_Index [i] = 3;
		for (i=20; i<=140; i+=20) Pcntr.Buf_Index [i] = 3;
		for (i=144; i<=264; i+=20) Pcntr.Buf_Index [i] = 3;
		for (i=146; i<=266; i+=20) Pcntr.Buf_Index [i] = 3;
		
		create_pole ();
	}
}
