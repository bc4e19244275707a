/*
 * Fills the cell buffer Pcntr.Buf_Index for levels 168 to 176. Each method sets Pcntr.max_color,
 * writes colour numbers into cells, then calls create_pole() last, once the pattern is complete.
 * Cells use a single index. Level 172 computes it as y * 21 + x, and every index written stays
 * within 0 to 272, which is 13 rows of 21 cells. Row and column numbers in these notes follow that
 * layout. Loop strides pick the line shape: 1 runs along a row, 21 straight down, 20 down-left, 22
 * down-right, and 2, 5 or 42 skip cells. Later writes replace earlier ones, and some levels use 0
 * to carve shapes out. The counters i, x and y are declared outside these methods and every loop
 * resets i first, so nothing carries from one level to the next; cells a method doesn't write keep
 * their previous value.
 */
using TexturePacker;
using UnityEngine;
using UnityEngine.UI;
 
public partial class sc01_init_class : MonoBehaviour{


    /// <summary>
    /// Colour 1 draws a V opening downward from 31 and an inverted V closing at 241, and the lines
    /// cross: 131 is 43 + 4 × 22 and also 31 + 5 × 20, so it gets colour 1 twice. Colour 2 adds
    /// four small Vs, and colours 3 to 5 are single cells.
    /// </summary>
    void sc01_init_level_168(){

        Pcntr.max_color = 5;


        // +22 moves one row down and one column right: 43 is row 2, column 1, and the loop stops
        // after 241 (row 11, column 10), ten cells, because 263 exceeds the bound.
        i = 43;
        while (i <= 241)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }

        i = 31;
        while (i <= 229)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }

        // +20 moves one row down and one column left, so this line from 31 (row 1, column 10)
        // mirrors the +22 line from 31 and ends at 211 (row 10, column 1).
        i = 31;
        while (i <= 211)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }

        i = 61;
        while (i <= 241)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }



        // The upper colour 2 Vs close at a shared end: 44 to 110 and 30 to 110 meet at 110, and 32
        // to 120 and 60 to 120 meet at 120.
        i = 44;
        while (i <= 110)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 32;
        while (i <= 120)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 30;
        while (i <= 110)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        i = 60;
        while (i <= 120)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        // The lower colour 2 Vs share a start instead: each pair leaves 152 or 162 in both
        // directions, so each of those start cells is written twice.
        i = 152;
        while (i <= 240)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 162;
        while (i <= 228)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 152;
        while (i <= 212)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        i = 162;
        while (i <= 242)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        Pcntr.Buf_Index[220] = 2;
        Pcntr.Buf_Index[52] = 2;
        // No index from here to create_pole was written earlier in this method, so these single
        // cells never replace a loop cell, and their order among themselves doesn't matter.
        Pcntr.Buf_Index[213] = 3;
        Pcntr.Buf_Index[193] = 3;
        Pcntr.Buf_Index[173] = 3;
        Pcntr.Buf_Index[195] = 3;
        Pcntr.Buf_Index[217] = 3;
        Pcntr.Buf_Index[239] = 3;
        Pcntr.Buf_Index[243] = 3;
        Pcntr.Buf_Index[223] = 3;
        Pcntr.Buf_Index[203] = 3;
        Pcntr.Buf_Index[183] = 3;
        Pcntr.Buf_Index[205] = 3;
        Pcntr.Buf_Index[227] = 3;
        Pcntr.Buf_Index[45] = 3;
        Pcntr.Buf_Index[67] = 3;
        Pcntr.Buf_Index[89] = 3;
        Pcntr.Buf_Index[69] = 3;
        Pcntr.Buf_Index[49] = 3;
        Pcntr.Buf_Index[29] = 3;
        Pcntr.Buf_Index[33] = 3;
        Pcntr.Buf_Index[55] = 3;
        Pcntr.Buf_Index[77] = 3;
        Pcntr.Buf_Index[99] = 3;
        Pcntr.Buf_Index[79] = 3;
        Pcntr.Buf_Index[59] = 3;
        Pcntr.Buf_Index[238] = 4;
        Pcntr.Buf_Index[244] = 4;
        Pcntr.Buf_Index[214] = 4;
        Pcntr.Buf_Index[194] = 4;
        Pcntr.Buf_Index[216] = 4;
        Pcntr.Buf_Index[224] = 4;
        Pcntr.Buf_Index[204] = 4;
        Pcntr.Buf_Index[226] = 4;
        Pcntr.Buf_Index[127] = 4;
        Pcntr.Buf_Index[145] = 4;
        Pcntr.Buf_Index[156] = 4;
        Pcntr.Buf_Index[158] = 4;
        Pcntr.Buf_Index[136] = 4;
        Pcntr.Buf_Index[114] = 4;
        Pcntr.Buf_Index[116] = 4;
        Pcntr.Buf_Index[46] = 4;
        Pcntr.Buf_Index[68] = 4;
        Pcntr.Buf_Index[48] = 4;
        Pcntr.Buf_Index[28] = 4;
        Pcntr.Buf_Index[34] = 4;
        Pcntr.Buf_Index[56] = 4;
        Pcntr.Buf_Index[58] = 4;
        Pcntr.Buf_Index[78] = 4;
        Pcntr.Buf_Index[215] = 5;
        Pcntr.Buf_Index[225] = 5;
        Pcntr.Buf_Index[128] = 5;
        Pcntr.Buf_Index[144] = 5;
        Pcntr.Buf_Index[115] = 5;
        Pcntr.Buf_Index[135] = 5;
        Pcntr.Buf_Index[137] = 5;
        Pcntr.Buf_Index[157] = 5;
        Pcntr.Buf_Index[47] = 5;
        Pcntr.Buf_Index[57] = 5;
        // Every level here ends with this call, after its last write to Buf_Index.
        create_pole();
    }



    /// <summary>
    /// Parallel +22 diagonals start in neighbouring cells of row 1: 22, 23 and 24 (columns 1 to 3)
    /// take colours 3, 1 and 2, and 28, 29 and 30 repeat that order six columns further right.
    /// </summary>
    void sc01_init_level_169(){

        Pcntr.max_color = 5;


        // From 23 the line runs to 243 (row 11, column 12): (243 − 23) / 22 = 10 steps, so 11
        // cells.
        i = 23;
        while (i <= 243)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }
        i = 29;
        while (i <= 249)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }
        i = 24;
        while (i <= 244)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 30;
        while (i <= 250)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 22;
        while (i <= 242)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 22;
        }
        i = 28;
        while (i <= 248)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 22;
        }
        // The colour 5 lines get shorter as they start lower: 106, 148 and 190 end at 238, 236 and
        // 234, while 34, 36 and 38 end at 166, 124 and 82, giving two stepped triangles.
        i = 106;
        while (i <= 238)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 148;
        while (i <= 236)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 190;
        while (i <= 234)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 34;
        while (i <= 166)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 36;
        while (i <= 124)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 38;
        while (i <= 82)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        // Each colour 4 line starts one row under a colour 5 start (127 = 106 + 21, 169 = 148 +
        // 21) or one column right of one (35, 37), so the two colours alternate inside each
        // triangle.
        i = 127;
        while (i <= 237)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 169;
        while (i <= 235)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 35;
        while (i <= 145)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 37;
        while (i <= 103)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        create_pole();
    }



    /// <summary>
    /// Colours 1 and 3 use down-left +20 lines, and colours 2, 4 and 5 use down-right +22 lines. In
    /// this method no index is written twice, so reordering the blocks gives the same board.
    /// </summary>
    void sc01_init_level_170(){

        Pcntr.max_color = 5;


        // 208 is row 9, column 19, and the line stops at 248 (row 11, column 17). The starts climb
        // two rows at a time (208, 166, 124, 82, 40) and build a staircase toward the top right.
        i = 208;
        while (i <= 248)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 166;
        while (i <= 246)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 124;
        while (i <= 244)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 82;
        while (i <= 122)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 40;
        while (i <= 100)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 38;
        while (i <= 78)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        // These four cells lie on no loop in this method; 250 is row 11, column 19.
        Pcntr.Buf_Index[56] = 1;
        Pcntr.Buf_Index[36] = 1;
        Pcntr.Buf_Index[34] = 1;
        Pcntr.Buf_Index[250] = 1;
        i = 194;
        while (i <= 234)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 172;
        while (i <= 232)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 150;
        while (i <= 190)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 28;
        while (i <= 148)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 26;
        while (i <= 106)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 24;
        while (i <= 64)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        Pcntr.Buf_Index[238] = 3;
        Pcntr.Buf_Index[236] = 3;
        Pcntr.Buf_Index[216] = 3;
        Pcntr.Buf_Index[22] = 3;
        // Taken mod 22, the starts never collide: colour 2 uses remainders 20, 1, 4, 7 and 10,
        // colour 4 uses 0, 3, 6 and 9, and colour 5 uses 21, 2, 5 and 8. So these +22 lines can't
        // share a cell.
        i = 130;
        while (i <= 240)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 111;
        while (i <= 221)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 70;
        while (i <= 202)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 51;
        while (i <= 161)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 32;
        while (i <= 142)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 110;
        while (i <= 242)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 91;
        while (i <= 201)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 50;
        while (i <= 182)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 31;
        while (i <= 141)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 131;
        while (i <= 241)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 90;
        while (i <= 222)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 71;
        while (i <= 181)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 30;
        while (i <= 162)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        create_pole();
    }



    /// <summary>
    /// Every cell is placed one at a time with no loops, so i is not used. Indices 220 and 228 are
    /// each written twice with colour 1, so the second write leaves them unchanged.
    /// </summary>
    void sc01_init_level_171(){

        Pcntr.max_color = 5;


        Pcntr.Buf_Index[235] = 1;
        Pcntr.Buf_Index[237] = 1;
        Pcntr.Buf_Index[239] = 1;
        Pcntr.Buf_Index[243] = 1;
        Pcntr.Buf_Index[245] = 1;
        Pcntr.Buf_Index[247] = 1;
        Pcntr.Buf_Index[220] = 1;
        Pcntr.Buf_Index[228] = 1;
        Pcntr.Buf_Index[191] = 1;
        Pcntr.Buf_Index[169] = 1;
        Pcntr.Buf_Index[149] = 1;
        Pcntr.Buf_Index[171] = 1;
        Pcntr.Buf_Index[195] = 1;
        Pcntr.Buf_Index[136] = 1;
        Pcntr.Buf_Index[178] = 1;
        Pcntr.Buf_Index[220] = 1;
        Pcntr.Buf_Index[176] = 1;
        Pcntr.Buf_Index[180] = 1;
        Pcntr.Buf_Index[184] = 1;
        Pcntr.Buf_Index[186] = 1;
        Pcntr.Buf_Index[188] = 1;
        Pcntr.Buf_Index[228] = 1;
        Pcntr.Buf_Index[144] = 1;
        Pcntr.Buf_Index[118] = 1;
        Pcntr.Buf_Index[120] = 1;
        Pcntr.Buf_Index[140] = 1;
        Pcntr.Buf_Index[109] = 1;
        Pcntr.Buf_Index[111] = 1;
        Pcntr.Buf_Index[113] = 1;
        Pcntr.Buf_Index[153] = 1;
        Pcntr.Buf_Index[98] = 1;
        Pcntr.Buf_Index[69] = 1;
        Pcntr.Buf_Index[42] = 1;
        Pcntr.Buf_Index[44] = 1;
        Pcntr.Buf_Index[46] = 1;
        Pcntr.Buf_Index[51] = 1;
        Pcntr.Buf_Index[53] = 1;
        Pcntr.Buf_Index[73] = 1;
        Pcntr.Buf_Index[31] = 1;
        Pcntr.Buf_Index[59] = 1;
        Pcntr.Buf_Index[61] = 1;
        Pcntr.Buf_Index[81] = 1;
        Pcntr.Buf_Index[39] = 1;
        Pcntr.Buf_Index[2] = 1;
        // None of the colour 2 to 5 indices below appears under another colour, so no cell changes
        // colour after its first write. 10, 18, 258 and 266 lie in the first and last rows.
        Pcntr.Buf_Index[258] = 2;
        Pcntr.Buf_Index[238] = 2;
        Pcntr.Buf_Index[236] = 2;
        Pcntr.Buf_Index[216] = 2;
        Pcntr.Buf_Index[94] = 2;
        Pcntr.Buf_Index[50] = 2;
        Pcntr.Buf_Index[52] = 2;
        Pcntr.Buf_Index[54] = 2;
        Pcntr.Buf_Index[43] = 2;
        Pcntr.Buf_Index[45] = 2;
        Pcntr.Buf_Index[65] = 2;
        Pcntr.Buf_Index[23] = 2;
        Pcntr.Buf_Index[10] = 2;
        Pcntr.Buf_Index[207] = 3;
        Pcntr.Buf_Index[185] = 3;
        Pcntr.Buf_Index[187] = 3;
        Pcntr.Buf_Index[165] = 3;
        Pcntr.Buf_Index[161] = 3;
        Pcntr.Buf_Index[117] = 3;
        Pcntr.Buf_Index[119] = 3;
        Pcntr.Buf_Index[121] = 3;
        Pcntr.Buf_Index[77] = 3;
        Pcntr.Buf_Index[266] = 4;
        Pcntr.Buf_Index[244] = 4;
        Pcntr.Buf_Index[246] = 4;
        Pcntr.Buf_Index[224] = 4;
        Pcntr.Buf_Index[132] = 4;
        Pcntr.Buf_Index[110] = 4;
        Pcntr.Buf_Index[112] = 4;
        Pcntr.Buf_Index[102] = 4;
        Pcntr.Buf_Index[90] = 4;
        Pcntr.Buf_Index[58] = 4;
        Pcntr.Buf_Index[60] = 4;
        Pcntr.Buf_Index[62] = 4;
        Pcntr.Buf_Index[18] = 4;
        Pcntr.Buf_Index[212] = 5;
        Pcntr.Buf_Index[168] = 5;
        Pcntr.Buf_Index[170] = 5;
        Pcntr.Buf_Index[172] = 5;
        Pcntr.Buf_Index[128] = 5;
        Pcntr.Buf_Index[177] = 5;
        Pcntr.Buf_Index[179] = 5;
        Pcntr.Buf_Index[199] = 5;
        Pcntr.Buf_Index[157] = 5;
        create_pole();
    }



    /// <summary>
    /// Builds the shape by subtraction: every cell gets a colour, then 0 is written over regions,
    /// then colours 2, 4 and 5 go over part of what was cleared. Each step relies on overriding the
    /// one before, so the blocks must keep this order.
    /// </summary>
    void sc01_init_level_172(){

        Pcntr.max_color = 5;


        // With 21 cells per row, an index has the same parity as row + column. Odd indices here
        // and even indices in the next loop therefore make a checkerboard: 21 (row 1, column 0)
        // gets 1 and 22 (row 1, column 1) gets 3.
        i = 1;
        while (i <= 271)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }
        i = 0;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 2;
        }
        // Zeroes the whole last row (252 to 272); the next loop zeroes the whole first row (0 to
        // 20).
        i = 252;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 1;
        }
        i = 0;
        while (i <= 20)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 1;
        }
        // 75 to 81 is row 3, columns 12 to 18, and 201 to 207 below is row 9 over the same
        // columns.
        i = 75;
        while (i <= 81)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 1;
        }
        i = 201;
        while (i <= 207)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 1;
        }
        // +21 walks straight down column 18, from row 4 (102) to row 8 (186).
        i = 102;
        while (i <= 186)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        // Column 12 is also cleared in rows 1, 2, 10 and 11 (33, 54, 222, 243).
        Pcntr.Buf_Index[243] = 0;
        Pcntr.Buf_Index[222] = 0;
        Pcntr.Buf_Index[33] = 0;
        Pcntr.Buf_Index[54] = 0;
        // Zeroes columns 0 to 4 in all 13 rows by computing y * 21 + x directly; y = 6, x = 4
        // gives 130.
        y = 0;
        while (y <= 12)
        {
            x = 0;
            while (x <= 4)
            {
                i = y * 21 + x;
                Pcntr.Buf_Index[i] = 0;
                x = x + 1;
            }
            y = y + 1;
        }
        // Puts colour 3 back on 130 (row 6, column 4), which the loop just above zeroed; moved
        // before that loop, this write would be cleared again.
        Pcntr.Buf_Index[130] = 3;

        // These four loops zero column 5 in rows 8 to 11 and 1 to 4, and column 6 in rows 9 to 11
        // and 1 to 3. The single cells below then clear column 7 in rows 1, 2, 10 and 11 and
        // column 8 in rows 1 and 11, leaving stepped edges beside the cleared columns 0 to 4.
        i = 173;
        while (i <= 236)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 195;
        while (i <= 237)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 26;
        while (i <= 89)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 27;
        while (i <= 69)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        Pcntr.Buf_Index[217] = 0;
        Pcntr.Buf_Index[238] = 0;
        Pcntr.Buf_Index[239] = 0;
        Pcntr.Buf_Index[49] = 0;
        Pcntr.Buf_Index[29] = 0;
        Pcntr.Buf_Index[28] = 0;
        // +42 is two rows, so colour 2 lands on rows 1, 3, 5, 7, 9 and 11 of columns 1 and 3,
        // which the y/x loop emptied. For example, 22 is row 1, column 1, and 232 is row 11,
        // column 1.
        i = 22;
        while (i <= 232)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 24;
        while (i <= 234)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        // All six of these were zeroed a few lines above: 236 and 194 by the 173 loop, 68 and 26
        // by the 26 loop, and 238 and 28 singly. Here they get colour 2.
        Pcntr.Buf_Index[236] = 2;
        Pcntr.Buf_Index[238] = 2;
        Pcntr.Buf_Index[194] = 2;
        Pcntr.Buf_Index[68] = 2;
        Pcntr.Buf_Index[28] = 2;
        Pcntr.Buf_Index[26] = 2;
        // Column 20 (from 20) and column 19 (from 40) get colour 4 on alternate rows, and the
        // colour 5 loops from 19 and 41 fill the rows between. Both right-edge columns end as a
        // 4/5 checkerboard, including rows 0 and 12, which were cleared earlier.
        i = 20;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 42;
        }
        i = 40;
        while (i <= 250)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 42;
        }
        // Three cells two apart: 34, 36 and 38 are row 1, columns 13, 15 and 17. The colour 5 runs
        // below (35, 37, 39 and the rest) fill the gaps, so rows 1, 2, 10 and 11 alternate 4 and 5
        // from column 13 to 18.
        i = 34;
        while (i <= 38)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 2;
        }
        i = 56;
        while (i <= 60)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 2;
        }
        i = 244;
        while (i <= 248)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 2;
        }
        i = 224;
        while (i <= 228)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 2;
        }
        i = 19;
        while (i <= 271)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 42;
        }
        i = 41;
        while (i <= 251)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 42;
        }
        i = 35;
        while (i <= 39)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 2;
        }
        i = 55;
        while (i <= 59)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 2;
        }
        i = 245;
        while (i <= 249)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 2;
        }
        i = 223;
        while (i <= 227)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 2;
        }
        create_pole();
    }



    /// <summary>
    /// The only level here that also sets Pcntr.num_rassada_max (to 1). Every loop uses +20, so all
    /// its lines run down-left.
    /// </summary>
    void sc01_init_level_173(){

        Pcntr.max_color = 5;
        Pcntr.num_rassada_max = 1;


        // In row 0 the colours' first diagonals start at consecutive indices, 16, 17, 18, 19 and
        // 20 for colours 1 to 5, so the colours lie in adjacent parallel bands; colour 5 also
        // takes 15, just before colour 1.
        i = 146;
        while (i <= 266)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 41;
        while (i <= 261)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 16;
        while (i <= 256)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        // No index in this method is written for two colours. The diagonals' starts differ mod 20,
        // and the single cells lie off every diagonal.
        Pcntr.Buf_Index[271] = 1;
        Pcntr.Buf_Index[251] = 1;
        Pcntr.Buf_Index[190] = 1;
        Pcntr.Buf_Index[110] = 1;
        Pcntr.Buf_Index[68] = 1;
        Pcntr.Buf_Index[28] = 1;
        i = 167;
        while (i <= 267)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        i = 62;
        while (i <= 262)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        i = 17;
        while (i <= 257)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        Pcntr.Buf_Index[272] = 2;
        Pcntr.Buf_Index[150] = 2;
        Pcntr.Buf_Index[106] = 2;
        Pcntr.Buf_Index[64] = 2;
        Pcntr.Buf_Index[24] = 2;
        i = 188;
        while (i <= 268)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 83;
        while (i <= 263)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 18;
        while (i <= 258)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        Pcntr.Buf_Index[192] = 3;
        Pcntr.Buf_Index[112] = 3;
        Pcntr.Buf_Index[70] = 3;
        Pcntr.Buf_Index[30] = 3;
        i = 209;
        while (i <= 269)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 20;
        }
        i = 104;
        while (i <= 264)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 20;
        }
        i = 19;
        while (i <= 259)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 20;
        }
        Pcntr.Buf_Index[152] = 4;
        Pcntr.Buf_Index[108] = 4;
        Pcntr.Buf_Index[66] = 4;
        Pcntr.Buf_Index[26] = 4;
        i = 230;
        while (i <= 270)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 20;
        }
        i = 125;
        while (i <= 265)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 20;
        }
        i = 20;
        while (i <= 260)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 20;
        }
        i = 15;
        while (i <= 255)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 20;
        }
        Pcntr.Buf_Index[232] = 5;
        Pcntr.Buf_Index[148] = 5;
        Pcntr.Buf_Index[72] = 5;
        Pcntr.Buf_Index[32] = 5;
        Pcntr.Buf_Index[22] = 5;
        create_pole();
    }



    /// <summary>
    /// Each colour draws Vs opening downward from apex cells in column 10: colour 3 at rows 0 and 2
    /// (10, 52), colour 1 at rows 1 and 3 (31, 73), colour 4 at rows 4, 6 and 8, colour 5 at rows 5
    /// and 9, and colour 2 at row 7 (157).
    /// </summary>
    void sc01_init_level_174(){

        Pcntr.max_color = 5;


        // A +20 loop and a +22 loop from the same start form one V: from 31 (row 1, column 10) the
        // arms end at 231 (row 11, column 0) and 251 (row 11, column 20).
        i = 31;
        while (i <= 231)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 73;
        while (i <= 253)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 31;
        while (i <= 251)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }
        i = 73;
        while (i <= 271)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }
        // 261 and 263 (row 12, columns 9 and 11) and 241 (row 11, column 10) add colour 1 at the
        // bottom centre.
        Pcntr.Buf_Index[261] = 1;
        Pcntr.Buf_Index[263] = 1;
        Pcntr.Buf_Index[241] = 1;
        i = 157;
        while (i <= 257)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        i = 157;
        while (i <= 267)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        Pcntr.Buf_Index[260] = 2;
        Pcntr.Buf_Index[240] = 2;
        Pcntr.Buf_Index[220] = 2;
        Pcntr.Buf_Index[242] = 2;
        Pcntr.Buf_Index[264] = 2;
        i = 10;
        while (i <= 210)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 52;
        while (i <= 252)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 10;
        while (i <= 230)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 22;
        }
        i = 52;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 22;
        }
        Pcntr.Buf_Index[262] = 3;
        i = 178;
        while (i <= 258)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 20;
        }
        i = 136;
        while (i <= 256)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 20;
        }
        i = 94;
        while (i <= 254)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 20;
        }
        i = 178;
        while (i <= 266)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 136;
        while (i <= 268)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        i = 94;
        while (i <= 270)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 22;
        }
        // Colour 5's +22 loops come before its +20 loops, unlike the other colours. Its two Vs
        // share only their apex cells 199 and 115, so the order changes nothing.
        i = 199;
        while (i <= 265)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 115;
        while (i <= 269)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 22;
        }
        i = 199;
        while (i <= 259)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 20;
        }
        i = 115;
        while (i <= 255)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 20;
        }
        create_pole();
    }



    /// <summary>
    /// Colour follows index mod 5 (remainder 0 gives 1, up to remainder 4 giving 5). Because 21
    /// leaves 1 mod 5, colour depends on (row + column) mod 5, which gives down-left stripes: 2
    /// (row 0, column 2) and 22 (row 1, column 1) both get 3.
    /// </summary>
    void sc01_init_level_175(){

        Pcntr.max_color = 5;


        i = 0;
        while (i <= 270)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 5;
        }
        i = 1;
        while (i <= 271)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 5;
        }
        i = 2;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 5;
        }
        i = 3;
        while (i <= 269)
        {
            Pcntr.Buf_Index[i] = 4;
            i = i + 5;
        }
        // Ends at 264, since 269 > 268. The 269-to-272 loop zeroes index 269 anyway, so the board
        // comes out the same.
        i = 4;
        while (i <= 268)
        {
            Pcntr.Buf_Index[i] = 5;
            i = i + 5;
        }
        // The zero loops trim the edges: all of column 0, column 20 in rows 9 to 12 and 1 to 3,
        // column 1 in rows 9 to 11 and 1 to 3, and short runs at both ends of rows 0 and 12.
        i = 0;
        while (i <= 252)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 209;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 190;
        while (i <= 232)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 22;
        while (i <= 64)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 41;
        while (i <= 83)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 269;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 1;
        }
        i = 253;
        while (i <= 256)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 1;
        }
        i = 0;
        while (i <= 4)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 1;
        }
        i = 17;
        while (i <= 20)
        {
            Pcntr.Buf_Index[i] = 0;
            i = i + 1;
        }
        create_pole();
    }



    /// <summary>
    /// The only level here with six colours, and the only one that writes colour 6.
    /// </summary>
    void sc01_init_level_176(){

        Pcntr.max_color = 6;


        // Colour 1 forms two X shapes. 85 to 173 (+22) crosses 89 to 169 (+20) at 129 (row 6,
        // column 3), and 99 to 187 crosses 103 to 183 at 143 (row 6, column 17); each crossing
        // cell is written twice with the same value.
        i = 103;
        while (i <= 183)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 89;
        while (i <= 169)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }
        i = 85;
        while (i <= 173)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }
        i = 99;
        while (i <= 187)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }
        // Colour 3 makes a third X between them: 70 to 202 and 76 to 196 cross at 136 (row 6,
        // column 10).
        i = 76;
        while (i <= 196)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 20;
        }
        i = 70;
        while (i <= 202)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 22;
        }
        // Colour 2 fills single cells low on the board (192 to 246) and colour 4 fills cells high
        // on it (26 to 80). None of these cells, nor any cell of colours 5 and 6, lies on an X
        // line.
        Pcntr.Buf_Index[192] = 2;
        Pcntr.Buf_Index[214] = 2;
        Pcntr.Buf_Index[236] = 2;
        Pcntr.Buf_Index[216] = 2;
        Pcntr.Buf_Index[238] = 2;
        Pcntr.Buf_Index[218] = 2;
        Pcntr.Buf_Index[198] = 2;
        Pcntr.Buf_Index[220] = 2;
        Pcntr.Buf_Index[200] = 2;
        Pcntr.Buf_Index[222] = 2;
        Pcntr.Buf_Index[244] = 2;
        Pcntr.Buf_Index[246] = 2;
        Pcntr.Buf_Index[226] = 2;
        Pcntr.Buf_Index[224] = 2;
        Pcntr.Buf_Index[206] = 2;
        Pcntr.Buf_Index[66] = 4;
        Pcntr.Buf_Index[46] = 4;
        Pcntr.Buf_Index[26] = 4;
        Pcntr.Buf_Index[48] = 4;
        Pcntr.Buf_Index[28] = 4;
        Pcntr.Buf_Index[50] = 4;
        Pcntr.Buf_Index[72] = 4;
        Pcntr.Buf_Index[52] = 4;
        Pcntr.Buf_Index[74] = 4;
        Pcntr.Buf_Index[54] = 4;
        Pcntr.Buf_Index[34] = 4;
        Pcntr.Buf_Index[56] = 4;
        Pcntr.Buf_Index[36] = 4;
        Pcntr.Buf_Index[58] = 4;
        Pcntr.Buf_Index[80] = 4;
        Pcntr.Buf_Index[182] = 5;
        Pcntr.Buf_Index[160] = 5;
        Pcntr.Buf_Index[162] = 5;
        Pcntr.Buf_Index[138] = 5;
        Pcntr.Buf_Index[140] = 5;
        Pcntr.Buf_Index[118] = 5;
        Pcntr.Buf_Index[120] = 5;
        Pcntr.Buf_Index[98] = 5;
        // Colour 5 above and colour 6 here each place eight cells around a centre they leave
        // unwritten: 139 (row 6, column 13) for colour 5 and 133 (row 6, column 7) for colour 6.
        Pcntr.Buf_Index[174] = 6;
        Pcntr.Buf_Index[152] = 6;
        Pcntr.Buf_Index[154] = 6;
        Pcntr.Buf_Index[132] = 6;
        Pcntr.Buf_Index[134] = 6;
        Pcntr.Buf_Index[110] = 6;
        Pcntr.Buf_Index[112] = 6;
        Pcntr.Buf_Index[90] = 6;
        create_pole();
    }



}
