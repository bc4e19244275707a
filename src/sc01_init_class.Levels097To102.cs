/*
 * Fills the shared cell buffer Pcntr.Buf_Index for six levels, one method per level, then hands it
 * to create_pole to build the playing field. Each method sets Pcntr.max_color to 3 and writes
 * colour values 1 to 3 with stepped loops and single assignments. Some levels then overwrite cells
 * with 0 or 9. Because a later write replaces an earlier one, the colours go down first and the 0
 * and 9 shapes cut into them. Indices run 0 to 272, and the runs 0..20 and 252..272 with steps of
 * 21 down the sides read the buffer as 13 rows of 21 cells, index = row * 21 + column. Nothing
 * here clears the buffer first, so a cell a method never writes keeps whatever value it already
 * held.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class sc01_init_class : MonoBehaviour {

  /// <summary>
  /// Paints the board in diagonal stripes of three colours, then sets a frame and several blocks
  /// inside the board to 0 or 9.
  /// </summary>
  void sc01_init_level_97() {

    Pcntr.max_color = 3;
    
    // A step of 22 moves one row down and one column right, so each loop paints one down-right
    // diagonal. For example, 210, 232, 254 are row 10 column 0, row 11 column 1 and row 12 column
    // 2. Each bound ends the loop on the bottom row or the right column before it could wrap to
    // the next row.
    i = 210;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 254);
    
    i = 147;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 257);
    
    i = 84;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 260);
    
    i = 21;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 263);

    // A cell's diagonal is fixed by column minus row. Colour 1 takes the diagonals where that
    // difference mod 3 is 2, colour 2 where it is 0, and colour 3 where it is 1, so neighbouring
    // diagonals always get different colours.
    i = 2;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 266);
    
    i = 5;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 269);
    
    i = 8;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 272);
    
    i = 11;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 209);
    
    i = 14;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 146);
    
    i = 17;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 83);
    
    // Index 20, row 0 column 20, is a diagonal of a single cell, so it is set directly rather than
    // by a loop.
    Pcntr.Buf_Index[20] = 1;

    i = 189;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 255);
    
    i = 126;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 258);
    
    i = 63;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 261);
    
    // Worked case: index 44 is row 2 column 2, a difference of 0, so this loop paints it 2 on its
    // way through 0, 22, 44.
    i = 0;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 264);

    i = 3;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 267);
    
    i = 6;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 270);
    
    i = 9;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 251);
    
    i = 12;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 188);
    
    i = 15;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 125);
    
    i = 18;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 62);
    
    // Index 252, row 12 column 0, is the other single-cell diagonal.
    Pcntr.Buf_Index[252] = 2;

    i = 231;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 253);
    
    i = 168;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 256);
    
    i = 105;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 259);
    
    i = 42;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 262);

    i = 1;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 265);
    
    i = 4;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 268);
    
    i = 7;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 271);
    
    i = 10;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 230);
    
    i = 13;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 167);
    
    i = 16;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 104);
    
    // This loop writes only two cells, 19 and 41; 41 is row 1 column 20.
    i = 19;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 41);
    
        
    // Frame: the left column and the bottom row take 0, and the right column and the top row take
    // 9. The order decides the corners. Index 0 is set to 0 here and then to 9 by the top row,
    // while 272 is set to 9 and then to 0 by the bottom row. So both top corners end as 9 and both
    // bottom corners end as 0.
    i = 0;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 252);

    i = 20;
    do {
      Pcntr.Buf_Index[ i ] = 9;
      i = i + 21;
    } while(i <= 272);

    i = 252;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 272);

    i = 0;
    do {
      Pcntr.Buf_Index[ i ] = 9;
      i = i + 1;
    } while(i <= 20);
    
    // Columns 4, 5, 9, 10, 14 and 15 are set to 0 from row 8 to row 11; for column 4 that is 172,
    // 193, 214, 235. They come in adjacent pairs, giving three blocks two cells wide.
    i = 172;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 235);
    
    i = 173;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 236);
    
    i = 177;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 240);
    
    i = 178;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 241);
    
    i = 182;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 245);
    
    i = 183;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 246);

    // Four runs of five cells are set to 0: columns 1 to 5 of rows 6, 5, 3 and 2 (127 = 6 * 21 +
    // 1). Each run touches the left column, which is already 0.
    i = 127;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 131);
    
    i = 106;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 110);
    
    i = 64;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 68);
    
    i = 43;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 47);
    
    // Called last, so the field is built from the buffer after every overwrite.
    create_pole();
    
  
  } //sc01_init_level_97

  /// <summary>
  /// Lays a two-colour checkerboard, a 0 frame, and a 0 rectangle split by a 0 line, with colour 3
  /// cells placed inside the rectangle.
  /// </summary>
  void sc01_init_level_98() {

    Pcntr.max_color = 3;
    
    // Steps of 2 alternate even and odd indices. A row holds 21 cells, an odd number, so index
    // parity matches the parity of row plus column, and even cells (1) and odd cells (2) form a
    // checkerboard rather than stripes. For example, 22 is row 1 column 1 (sum 2) and gets 1,
    // while 43 is row 2 column 1 (sum 3) and gets 2.
    i = 22;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 2;
    } while(i <= 250);
    
    i = 23;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 2;
    } while(i <= 249);
    
    // All four edges are set to 0 here, whereas in level 97 two of the edges take 9.
    i = 0;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 252);

    i = 20;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 272);

    i = 252;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 272);

    i = 0;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 20);

    // Column 3 (66 to 192) and column 17 (80 to 206), from row 3 to row 9, join with rows 9 (193
    // to 205) and 3 (67 to 79) to outline a rectangle in 0.
    i = 66;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 192);

    i = 80;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 206);
    
    i = 193;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 205);
    
    i = 67;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 79);
    
    // Splits the rectangle along row 6, columns 6 to 14.
    i = 132;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 140);
    
    // Every colour 3 index is odd, so colour 3 replaces only cells the checkerboard made 2, and
    // the surrounding 1 cells stay. Rows 5 and 7 take columns 4, 6, ..., 16 (109 = 5 * 21 + 4),
    // and rows 4 and 8 take columns 5, 7, ..., 15.
    i = 109;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 2;
    } while(i <= 121);
    
    i = 151;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 2;
    } while(i <= 163);
    
    i = 173;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 2;
    } while(i <= 183);
    
    i = 89;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 2;
    } while(i <= 99);
    
    // 131 and 141 are row 6 columns 5 and 15, the cells just beyond each end of the 0 run 132 to
    // 140.
    Pcntr.Buf_Index[131] = 3;
    Pcntr.Buf_Index[141] = 3;
    
    
    create_pole();
    
  
  } //sc01_init_level_98
  
  /// <summary>
  /// Writes only the listed cells, with no loops and no frame, so every other cell keeps its
  /// earlier value.
  /// </summary>
  void sc01_init_level_99() {

    Pcntr.max_color = 3;
    
    // Cells come in left-right mirror pairs about column 10: row * 21 + c pairs with row * 21 +
    // (20 - c). On row 11, 232 and 250 are columns 1 and 19, and 240 and 242 are columns 9 and 11.
    Pcntr.Buf_Index[232] = 1;
    Pcntr.Buf_Index[240] = 1;
    Pcntr.Buf_Index[242] = 1;
    Pcntr.Buf_Index[250] = 1;
    
    Pcntr.Buf_Index[214] = 1;
    Pcntr.Buf_Index[216] = 1;
    Pcntr.Buf_Index[224] = 1;
    Pcntr.Buf_Index[226] = 1;
    
    Pcntr.Buf_Index[190] = 1;
    Pcntr.Buf_Index[192] = 1;
    Pcntr.Buf_Index[196] = 1;
    Pcntr.Buf_Index[198] = 1;
    Pcntr.Buf_Index[200] = 1;
    Pcntr.Buf_Index[202] = 1;
    Pcntr.Buf_Index[206] = 1;
    Pcntr.Buf_Index[208] = 1;
    
    // Rows 3, 2 and 1 repeat the columns used on rows 11, 10 and 9, so colour 1 is also mirrored
    // top to bottom about row 6. For example, 64 is row 3 column 1, matching 232 at row 11 column
    // 1.
    Pcntr.Buf_Index[64] = 1;
    Pcntr.Buf_Index[72] = 1;
    Pcntr.Buf_Index[74] = 1;
    Pcntr.Buf_Index[82] = 1;
    
    Pcntr.Buf_Index[46] = 1;
    Pcntr.Buf_Index[48] = 1;
    Pcntr.Buf_Index[56] = 1;
    Pcntr.Buf_Index[58] = 1;
    
    Pcntr.Buf_Index[22] = 1;
    Pcntr.Buf_Index[24] = 1;
    Pcntr.Buf_Index[28] = 1;
    Pcntr.Buf_Index[30] = 1;
    Pcntr.Buf_Index[32] = 1;
    Pcntr.Buf_Index[34] = 1;
    Pcntr.Buf_Index[38] = 1;
    Pcntr.Buf_Index[40] = 1;
    
    Pcntr.Buf_Index[151] = 2;
    Pcntr.Buf_Index[153] = 2;
    Pcntr.Buf_Index[161] = 2;
    Pcntr.Buf_Index[163] = 2;
    
    Pcntr.Buf_Index[127] = 2;
    Pcntr.Buf_Index[135] = 2;
    Pcntr.Buf_Index[137] = 2;
    Pcntr.Buf_Index[145] = 2;
    
    Pcntr.Buf_Index[107] = 2;
    Pcntr.Buf_Index[109] = 2;
    Pcntr.Buf_Index[111] = 2;
    Pcntr.Buf_Index[113] = 2;
    Pcntr.Buf_Index[117] = 2;
    Pcntr.Buf_Index[119] = 2;
    Pcntr.Buf_Index[121] = 2;
    Pcntr.Buf_Index[123] = 2;
    
    // The colour 2 cells on rows 3, 2 and 1 each sit 84 indices, four rows, above the rows 7, 6
    // and 5 cells; 151 - 84 = 67.
    Pcntr.Buf_Index[67] = 2;
    Pcntr.Buf_Index[69] = 2;
    Pcntr.Buf_Index[77] = 2;
    Pcntr.Buf_Index[79] = 2;
    
    Pcntr.Buf_Index[43] = 2;
    Pcntr.Buf_Index[51] = 2;
    Pcntr.Buf_Index[53] = 2;
    Pcntr.Buf_Index[61] = 2;
    
    // Row 1 interleaves with colour 1: colour 1 holds odd columns 1, 3, 7, 9, 11, 13, 17, 19, and
    // colour 2 takes even columns 2 to 18 except 10.
    Pcntr.Buf_Index[23] = 2;
    Pcntr.Buf_Index[25] = 2;
    Pcntr.Buf_Index[27] = 2;
    Pcntr.Buf_Index[29] = 2;
    Pcntr.Buf_Index[33] = 2;
    Pcntr.Buf_Index[35] = 2;
    Pcntr.Buf_Index[37] = 2;
    Pcntr.Buf_Index[39] = 2;
    
    Pcntr.Buf_Index[235] = 3;
    Pcntr.Buf_Index[237] = 3;
    Pcntr.Buf_Index[245] = 3;
    Pcntr.Buf_Index[247] = 3;
    
    Pcntr.Buf_Index[211] = 3;
    Pcntr.Buf_Index[219] = 3;
    Pcntr.Buf_Index[221] = 3;
    Pcntr.Buf_Index[229] = 3;
    
    // Row 9 interleaves the same way: colour 1 took columns 1, 3, 7, 9, 11, 13, 17, 19 (190 to
    // 208), and colour 3 takes 2, 4, 6, 8, 12, 14, 16, 18. Columns 5, 10 and 15 of that row are
    // not written.
    Pcntr.Buf_Index[207] = 3;
    Pcntr.Buf_Index[205] = 3;
    Pcntr.Buf_Index[203] = 3;
    Pcntr.Buf_Index[201] = 3;
    Pcntr.Buf_Index[197] = 3;
    Pcntr.Buf_Index[195] = 3;
    Pcntr.Buf_Index[193] = 3;
    Pcntr.Buf_Index[191] = 3;
    
    Pcntr.Buf_Index[148] = 3;
    Pcntr.Buf_Index[156] = 3;
    Pcntr.Buf_Index[158] = 3;
    Pcntr.Buf_Index[166] = 3;
    
    Pcntr.Buf_Index[130] = 3;
    Pcntr.Buf_Index[132] = 3;
    Pcntr.Buf_Index[140] = 3;
    Pcntr.Buf_Index[142] = 3;
    
    // Row 5 pairs with the colour 2 cells 107 to 123 in the same interleaved way, again leaving
    // columns 5, 10 and 15 unwritten.
    Pcntr.Buf_Index[106] = 3;
    Pcntr.Buf_Index[108] = 3;
    Pcntr.Buf_Index[112] = 3;
    Pcntr.Buf_Index[114] = 3;
    Pcntr.Buf_Index[116] = 3;
    Pcntr.Buf_Index[118] = 3;
    Pcntr.Buf_Index[122] = 3;
    Pcntr.Buf_Index[124] = 3;
    
    
    create_pole();
    
  
  } //sc01_init_level_99
  
  /// <summary>
  /// Lays colour in columns on alternate rows with steps of 42, then fills in single cells; it sets
  /// no frame and no 0 or 9 cells.
  /// </summary>
  void sc01_init_level_100() {

    Pcntr.max_color = 3;
    
    // A step of 42 is two rows down in the same column, so 63, 105, 147, 189 are rows 3, 5, 7 and
    // 9 of column 0.
    i = 63;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 42;
    } while(i <= 189);
    
    i = 91;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 42;
    } while(i <= 175);
    
    // Covers column 9 on every even row from 0 to 12. The last cell is 9 + 6 * 42 = 261, and the
    // next, 303, is past the bound.
    i = 9;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 42;
    } while(i <= 261);

    Pcntr.Buf_Index[255] = 1;
    Pcntr.Buf_Index[257] = 1;
    Pcntr.Buf_Index[261] = 1;

    Pcntr.Buf_Index[235] = 1;
    Pcntr.Buf_Index[215] = 1;
    Pcntr.Buf_Index[219] = 1;

    Pcntr.Buf_Index[169] = 1;
    Pcntr.Buf_Index[149] = 1;
    Pcntr.Buf_Index[131] = 1;

    Pcntr.Buf_Index[107] = 1;
    Pcntr.Buf_Index[85] = 1;
    Pcntr.Buf_Index[47] = 1;
    Pcntr.Buf_Index[25] = 1;
    Pcntr.Buf_Index[3] = 1;
    Pcntr.Buf_Index[5] = 1;
    
    // Column 1 on the odd rows 1 to 11.
    i = 22;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 42;
    } while(i <= 232);
    
    i = 90;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 42;
    } while(i <= 174);
    
    i = 50;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 42;
    } while(i <= 218);
    
    // Column 11 on every even row, beside column 9 (colour 1) and column 10 (colour 3 below).
    i = 11;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 42;
    } while(i <= 263);
    
    i = 97;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 42;
    } while(i <= 181);
    
    // Column 20 on rows 3, 5, 7 and 9.
    i = 83;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 42;
    } while(i <= 209);

    Pcntr.Buf_Index[187] = 2;
    Pcntr.Buf_Index[103] = 2;
    Pcntr.Buf_Index[123] = 2;
    Pcntr.Buf_Index[165] = 2;
    Pcntr.Buf_Index[141] = 2;

    Pcntr.Buf_Index[225] = 2;
    Pcntr.Buf_Index[247] = 2;
    Pcntr.Buf_Index[267] = 2;
    Pcntr.Buf_Index[269] = 2;

    Pcntr.Buf_Index[234] = 2;
    Pcntr.Buf_Index[236] = 2;
    Pcntr.Buf_Index[256] = 2;

    Pcntr.Buf_Index[214] = 2;
    Pcntr.Buf_Index[194] = 2;

    Pcntr.Buf_Index[168] = 2;
    Pcntr.Buf_Index[170] = 2;
    Pcntr.Buf_Index[150] = 2;

    Pcntr.Buf_Index[108] = 2;
    Pcntr.Buf_Index[84] = 2;
    Pcntr.Buf_Index[86] = 2;

    Pcntr.Buf_Index[24] = 2;
    Pcntr.Buf_Index[46] = 2;
    Pcntr.Buf_Index[26] = 2;
    Pcntr.Buf_Index[68] = 2;

    Pcntr.Buf_Index[4] = 2;
    Pcntr.Buf_Index[15] = 2;
    Pcntr.Buf_Index[17] = 2;
    Pcntr.Buf_Index[37] = 2;
    Pcntr.Buf_Index[57] = 2;

    
    // Column 10 on every even row, 10 to 262. Together with the column 9 and column 11 loops, each
    // even row reads 1, 3, 2 across columns 9 to 11.
    i = 10;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 42;
    } while(i <= 262);
    
    i = 54;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 42;
    } while(i <= 222);
    
    i = 98;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 42;
    } while(i <= 182);
    
    // Column 19 on the odd rows 1 to 11.
    i = 40;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 42;
    } while(i <= 250);

    Pcntr.Buf_Index[188] = 3;
    Pcntr.Buf_Index[104] = 3;
    Pcntr.Buf_Index[186] = 3;
    Pcntr.Buf_Index[102] = 3;
    Pcntr.Buf_Index[122] = 3;
    Pcntr.Buf_Index[164] = 3;

    Pcntr.Buf_Index[248] = 3;
    Pcntr.Buf_Index[246] = 3;
    Pcntr.Buf_Index[268] = 3;
    Pcntr.Buf_Index[226] = 3;
    Pcntr.Buf_Index[204] = 3;

    Pcntr.Buf_Index[78] = 3;
    Pcntr.Buf_Index[58] = 3;
    Pcntr.Buf_Index[38] = 3;
    Pcntr.Buf_Index[36] = 3;
    Pcntr.Buf_Index[16] = 3;
    
    
    
    // Builds the field from the finished buffer.
    create_pole();
    
  
  } //sc01_init_level_100
  
  /// <summary>
  /// Repeats level 97's diagonal colour pass, then sets a different layout of 0 and 9 cells.
  /// </summary>
  void sc01_init_level_101() {

    Pcntr.max_color = 3;
    
    i = 210;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 254);
    
    i = 147;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 257);
    
    i = 84;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 260);
    
    i = 21;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 263);

    i = 2;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 266);
    
    i = 5;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 269);
    
    i = 8;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 272);
    
    i = 11;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 209);
    
    i = 14;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 146);
    
    i = 17;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 83);
    
    Pcntr.Buf_Index[20] = 1;

    i = 189;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 255);
    
    i = 126;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 258);
    
    i = 63;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 261);
    
    i = 0;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 264);

    i = 3;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 267);
    
    i = 6;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 270);
    
    i = 9;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 251);
    
    i = 12;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 188);
    
    i = 15;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 125);
    
    i = 18;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 62);
    
    Pcntr.Buf_Index[252] = 2;

    i = 231;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 253);
    
    i = 168;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 256);
    
    i = 105;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 259);
    
    i = 42;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 262);

    i = 1;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 265);
    
    i = 4;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 268);
    
    i = 7;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 271);
    
    i = 10;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 230);
    
    i = 13;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 167);
    
    i = 16;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 104);
    
    i = 19;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 22;
    } while(i <= 41);
    
        
    // Only the left column is set to 0 along its whole length.
    i = 0;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 21;
    } while(i <= 252);

    // Columns 1 to 6 of row 12 (253 to 258) and of row 0 (1 to 6), next to the left column.
    i = 253;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 258);
    
    i = 1;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 6);

    // The right edge is cut in steps that narrow toward the middle. Rows 12 and 0 lose columns 15
    // to 20 (267 to 272, 15 to 20), rows 11 and 1 lose columns 16 to 20, rows 10 and 2 lose 17 to
    // 20, and rows 9 and 3 lose 18 to 20.
    i = 267;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 272);
    
    i = 247;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 251);
    
    i = 227;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 230);

    i = 207;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 209);
    
    i = 81;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 83);
    
    i = 59;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 62);

    i = 37;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 41);
    
    i = 15;
    do {
      Pcntr.Buf_Index[ i ] = 0;
      i = i + 1;
    } while(i <= 20);
    
    // Rows 8 and 4 lose columns 19 and 20, and rows 7 and 5 lose column 20. Row 6 column 20 (146)
    // is not set here, so it keeps colour 1 from the loop running 14 to 146.
    Pcntr.Buf_Index[187] = 0;
    Pcntr.Buf_Index[188] = 0;
    Pcntr.Buf_Index[167] = 0;
    Pcntr.Buf_Index[125] = 0;
    Pcntr.Buf_Index[103] = 0;
    Pcntr.Buf_Index[104] = 0;
    
    // Value 9 blocks cover columns 2 to 4 of rows 11, 10, 2 and 1 (233 to 235, 212 to 214, 44 to
    // 46, 23 to 25) and columns 11 to 16 of rows 6 and 5 (137 to 142, 116 to 121). Writing them
    // after the colour pass makes these cells end as 9 whatever colour they had.
    i = 233;
    do {
      Pcntr.Buf_Index[ i ] = 9;
      i = i + 1;
    } while(i <= 235);

    i = 212;
    do {
      Pcntr.Buf_Index[ i ] = 9;
      i = i + 1;
    } while(i <= 214);
    
    
    i = 137;
    do {
      Pcntr.Buf_Index[ i ] = 9;
      i = i + 1;
    } while(i <= 142);
    
    i = 116;
    do {
      Pcntr.Buf_Index[ i ] = 9;
      i = i + 1;
    } while(i <= 121);
    
    
    i = 44;
    do {
      Pcntr.Buf_Index[ i ] = 9;
      i = i + 1;
    } while(i <= 46);
    
    i = 23;
    do {
      Pcntr.Buf_Index[ i ] = 9;
      i = i + 1;
    } while(i <= 25);
    
    
    // Builds the field from the finished buffer.
    create_pole();
    
  
  } //sc01_init_level_101
  
  /// <summary>
  /// Draws colour lines in both diagonal directions and sets no frame and no 0 or 9 cells, so
  /// unwritten cells keep their earlier values.
  /// </summary>
  void sc01_init_level_102() {

    Pcntr.max_color = 3;
    
    // A step of 20 moves one row down and one column left, so 198, 218, 238, 258 run from row 9
    // column 9 to row 12 column 6.
    i = 198;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 20;
    } while(i <= 258);
    
    i = 156;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 20;
    } while(i <= 256);

    i = 112;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 20;
    } while(i <= 232);
    
    i = 70;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 20;
    } while(i <= 150);

    i = 46;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 20;
    } while(i <= 86);
    
    // Runs 4, 24, 44, 64, 84, from row 0 column 4 to row 4 column 0. The bound stops at column 0,
    // because one more step, 104, would land on row 4 column 20 on the other side.
    i = 4;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 20;
    } while(i <= 84);
        
    // Colour 1 also uses down-right steps of 22; 221, 243, 265 run from row 10 column 11 to row 12
    // column 13.
    i = 221;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 265);

    i = 179;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 267);
    
    i = 97;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 251);    

    i = 37;
    do {
      Pcntr.Buf_Index[ i ] = 1;
      i = i + 22;
    } while(i <= 103);

    Pcntr.Buf_Index[260] = 1;
    Pcntr.Buf_Index[240] = 1;
    Pcntr.Buf_Index[263] = 1;
    
    Pcntr.Buf_Index[154] = 1;
    Pcntr.Buf_Index[139] = 1;
    Pcntr.Buf_Index[161] = 1;
    
    Pcntr.Buf_Index[101] = 1;
    Pcntr.Buf_Index[79] = 1;
    Pcntr.Buf_Index[95] = 1;
    
    Pcntr.Buf_Index[72] = 1;
    Pcntr.Buf_Index[53] = 1;
    Pcntr.Buf_Index[30] = 1;
    Pcntr.Buf_Index[11] = 1;
    
    Pcntr.Buf_Index[88] = 1;


    
    
    
    // Colour 2 uses only down-right steps of 22 plus single cells.
    i = 220;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 264);
    
    i = 178;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 266);

    i = 136;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 268);
    
    i = 118;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 250);

    i = 76;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 164);
    
    i = 58;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 102);
        
    // Runs from row 0 column 16 to row 4 column 20 (16 + 4 * 22 = 104), stopping at the right
    // edge.
    i = 16;
    do {
      Pcntr.Buf_Index[ i ] = 2;
      i = i + 22;
    } while(i <= 104);

    Pcntr.Buf_Index[262] = 2;
    Pcntr.Buf_Index[160] = 2;
    Pcntr.Buf_Index[100] = 2;
    Pcntr.Buf_Index[94] = 2;
    Pcntr.Buf_Index[74] = 2;
    Pcntr.Buf_Index[52] = 2;
    Pcntr.Buf_Index[32] = 2;
    Pcntr.Buf_Index[10] = 2;
    
    
    // Colour 3 uses only down-left steps of 20; 199 to 259 runs from row 9 column 10 to row 12
    // column 7.
    i = 199;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 20;
    } while(i <= 259);
    
    i = 157;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 20;
    } while(i <= 257);

    i = 91;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 20;
    } while(i <= 231);
    
    // Runs 25, 45, 65, 85, from row 1 column 4 to row 4 column 1.
    i = 25;
    do {
      Pcntr.Buf_Index[ i ] = 3;
      i = i + 20;
    } while(i <= 85);

    Pcntr.Buf_Index[241] = 3;
    Pcntr.Buf_Index[261] = 3;
    
    Pcntr.Buf_Index[133] = 3;
    Pcntr.Buf_Index[153] = 3;
    
    Pcntr.Buf_Index[67] = 3;
    Pcntr.Buf_Index[87] = 3;
    Pcntr.Buf_Index[93] = 3;
    
    Pcntr.Buf_Index[73] = 3;
    Pcntr.Buf_Index[51] = 3;
    Pcntr.Buf_Index[31] = 3;
    Pcntr.Buf_Index[9] = 3;
    
    // Builds the field from the finished buffer.
    create_pole();
    
  
  } //sc01_init_level_102

} //class
