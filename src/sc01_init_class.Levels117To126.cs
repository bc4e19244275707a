/*
 * Fills the shared Pcntr.Buf_Index board with one level's starting layout, then calls create_pole.
 * Every method sets Pcntr.max_color first and calls create_pole last. The board is 21 columns by
 * 13 rows stored row by row, so cell (x, y) is index y * 21 + x, from 0 to 272. Patterns come from
 * strides: +1 along a row, +2 every other cell, +21 down a column, +42 two rows down, +22
 * down-right, +20 down-left. Later writes win, so 0 or 9 overwrite colours. Unwritten cells keep
 * earlier values, and i, x and y are shared class members, not locals.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Lays three colours in diagonal stripes over the whole board. It then writes 0 over notches
    /// and edge runs and 9 over a central 7-by-5 patch. A cell's stripe colour follows (x - y) mod
    /// 3: 2 gives colour 1, 0 gives colour 2 and 1 gives colour 3. For example, cell 147 (x 0, y 7)
    /// has x - y = -7, which is 2 mod 3, so it gets colour 1.
    /// </summary>
    void sc01_init_level_117()
    {
        // Equals the highest colour value this method writes below.
        Pcntr.max_color = 3;

        // Each loop walks one down-right diagonal, because adding 22 moves one row down and one
        // column right. Each upper bound is the diagonal's last cell on the board. For example, 11
        // + 22 * 9 = 209 is x 20, y 9; one more step would give 231, which is column 0 of row 11.
        i = 210;
        while (i <= 254)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 147;
        while (i <= 257)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 84;
        while (i <= 260)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 21;
        while (i <= 263)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 2;
        while (i <= 266)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 5;
        while (i <= 269)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 8;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 11;
        while (i <= 209)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 14;
        while (i <= 146)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 17;
        while (i <= 83)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        // Cell 20 is the top-right corner, a diagonal of one cell, so it is set directly; it is
        // set to 0 again further down.
        Pcntr.Buf_Index[20] = 1;

        // Colour 2 takes the diagonals with x - y divisible by 3, starting at 189, 126, 63 and 0
        // on column 0 and at 3 to 18 on row 0.
        i = 189;
        while (i <= 255)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 126;
        while (i <= 258)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 63;
        while (i <= 261)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 0;
        while (i <= 264)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 3;
        while (i <= 267)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 6;
        while (i <= 270)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 9;
        while (i <= 251)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 12;
        while (i <= 188)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 15;
        while (i <= 125)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 18;
        while (i <= 62)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }

        // Cell 252, the bottom-left corner (x 0, y 12), is colour 2's one-cell diagonal; it is
        // also set to 0 further down.
        Pcntr.Buf_Index[252] = 2;

        // Colour 3 takes the remaining diagonals, where x - y is 1 mod 3. After the three colour
        // passes every one of the 273 cells holds 1, 2 or 3, since the starting cells cover all of
        // column 0 and row 0.
        i = 231;
        while (i <= 253)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 168;
        while (i <= 256)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 105;
        while (i <= 259)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 42;
        while (i <= 262)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 1;
        while (i <= 265)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 4;
        while (i <= 268)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 7;
        while (i <= 271)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 10;
        while (i <= 230)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 13;
        while (i <= 167)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 16;
        while (i <= 104)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 19;
        while (i <= 41)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }

        // Writes 0 over the first and last seven cells of rows 10 and 2. For example, 210 to 216
        // is row 10 at x 0 to 6, and 224 to 230 is the same row at x 14 to 20.
        i = 210;
        while (i <= 216)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 224;
        while (i <= 230)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 42;
        while (i <= 48)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 56;
        while (i <= 62)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }

        // These single writes come after the stripes, so they replace the stripe colour, including
        // at corners 0, 20, 252 and 272.
        Pcntr.Buf_Index[252] = 0;
        Pcntr.Buf_Index[253] = 0;
        Pcntr.Buf_Index[257] = 0;
        Pcntr.Buf_Index[258] = 0;
        Pcntr.Buf_Index[266] = 0;
        Pcntr.Buf_Index[267] = 0;
        Pcntr.Buf_Index[271] = 0;
        Pcntr.Buf_Index[272] = 0;
        Pcntr.Buf_Index[231] = 0;
        Pcntr.Buf_Index[232] = 0;
        Pcntr.Buf_Index[236] = 0;
        Pcntr.Buf_Index[237] = 0;
        Pcntr.Buf_Index[245] = 0;
        Pcntr.Buf_Index[246] = 0;
        Pcntr.Buf_Index[250] = 0;
        Pcntr.Buf_Index[251] = 0;
        Pcntr.Buf_Index[194] = 0;
        Pcntr.Buf_Index[195] = 0;
        Pcntr.Buf_Index[196] = 0;
        Pcntr.Buf_Index[202] = 0;
        Pcntr.Buf_Index[203] = 0;
        Pcntr.Buf_Index[204] = 0;
        Pcntr.Buf_Index[174] = 0;
        Pcntr.Buf_Index[182] = 0;
        Pcntr.Buf_Index[90] = 0;
        Pcntr.Buf_Index[98] = 0;
        Pcntr.Buf_Index[68] = 0;
        Pcntr.Buf_Index[69] = 0;
        Pcntr.Buf_Index[70] = 0;
        Pcntr.Buf_Index[76] = 0;
        Pcntr.Buf_Index[77] = 0;
        Pcntr.Buf_Index[78] = 0;
        Pcntr.Buf_Index[21] = 0;
        Pcntr.Buf_Index[22] = 0;
        Pcntr.Buf_Index[26] = 0;
        Pcntr.Buf_Index[27] = 0;
        Pcntr.Buf_Index[35] = 0;
        Pcntr.Buf_Index[36] = 0;
        Pcntr.Buf_Index[40] = 0;
        Pcntr.Buf_Index[41] = 0;
        Pcntr.Buf_Index[19] = 0;
        Pcntr.Buf_Index[20] = 0;
        Pcntr.Buf_Index[14] = 0;
        Pcntr.Buf_Index[15] = 0;
        Pcntr.Buf_Index[5] = 0;
        Pcntr.Buf_Index[6] = 0;
        Pcntr.Buf_Index[1] = 0;
        Pcntr.Buf_Index[0] = 0;

        // Writes 9 over the rectangle x 7 to 13, y 4 to 8, using the row-major index. For example,
        // y 4, x 7 gives 4 * 21 + 7 = 91. The margins are equal (7 columns and 4 rows on each
        // side), so the patch sits in the board's centre.
        y = 4;
        while (y <= 8)
        {
            x = 7;
            while (x <= 13)
            {
                i = y * 21 + x;
                Pcntr.Buf_Index[i] = 9;
                x++;
            }
            y++;
        }
 
        // Called only after every write to Pcntr.Buf_Index in this method.
        create_pole();
    }

    /// <summary>
    /// Because a row's width of 21 is odd, an index is even exactly when x + y is even, so stepping
    /// by 2 traces a checkerboard. Even cells from row 1 on get colour 1. Odd cells get colour 2 in
    /// rows 1 to 6 and colour 3 in rows 7 to 12, and row 0 becomes 0.
    /// </summary>
    void sc01_init_level_118()
    {
        Pcntr.max_color = 3;

        // 22 is x 1, y 1, the first even cell of row 1; row 0 is skipped because the whole row is
        // set to 0 below.
        i = 22;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        // 145 is x 19, y 6, the last odd cell of row 6; the next odd index, 147, is x 0 of row 7,
        // where colour 3 starts.
        i = 21;
        while (i <= 145)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }
        i = 147;
        while (i <= 271)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        // Indices 0 to 20 are exactly row 0, whose odd cells no loop above writes.
        i = 0;
        while (i <= 20)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        create_pole();
    }

    /// <summary>
    /// Uses the same three-colour diagonal stripes as the earlier level, which again reach every
    /// cell. It then writes 0 only into stepped cuts at the four corners, with no edge runs and no
    /// central patch.
    /// </summary>
    void sc01_init_level_119()
    {
        Pcntr.max_color = 3;

        i = 210;
        while (i <= 254)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 147;
        while (i <= 257)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 84;
        while (i <= 260)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 21;
        while (i <= 263)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 2;
        while (i <= 266)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 5;
        while (i <= 269)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 8;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 11;
        while (i <= 209)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 14;
        while (i <= 146)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 17;
        while (i <= 83)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        Pcntr.Buf_Index[20] = 1;

        i = 189;
        while (i <= 255)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 126;
        while (i <= 258)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 63;
        while (i <= 261)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 0;
        while (i <= 264)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 3;
        while (i <= 267)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 6;
        while (i <= 270)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 9;
        while (i <= 251)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 12;
        while (i <= 188)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 15;
        while (i <= 125)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 18;
        while (i <= 62)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }

        Pcntr.Buf_Index[252] = 2;

        i = 231;
        while (i <= 253)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 168;
        while (i <= 256)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 105;
        while (i <= 259)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 42;
        while (i <= 262)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 1;
        while (i <= 265)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 4;
        while (i <= 268)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 7;
        while (i <= 271)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 10;
        while (i <= 230)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 13;
        while (i <= 167)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 16;
        while (i <= 104)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 19;
        while (i <= 41)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }

        // Each corner loses five cells: three along row 0 or row 12, plus the end cell of each of
        // the next two rows. For example, bottom-left loses 252, 253 and 254 on row 12, 231 on row
        // 11 and 210 on row 10.
        Pcntr.Buf_Index[252] = 0;
        Pcntr.Buf_Index[251] = 0;
        Pcntr.Buf_Index[253] = 0;
        Pcntr.Buf_Index[254] = 0;
        Pcntr.Buf_Index[270] = 0;
        Pcntr.Buf_Index[271] = 0;
        Pcntr.Buf_Index[272] = 0;
        Pcntr.Buf_Index[230] = 0;
        Pcntr.Buf_Index[231] = 0;
        Pcntr.Buf_Index[210] = 0;
        Pcntr.Buf_Index[62] = 0;
        Pcntr.Buf_Index[42] = 0;
        Pcntr.Buf_Index[41] = 0;
        Pcntr.Buf_Index[20] = 0;
        Pcntr.Buf_Index[21] = 0;
        Pcntr.Buf_Index[18] = 0;
        Pcntr.Buf_Index[19] = 0;
        Pcntr.Buf_Index[0] = 0;
        Pcntr.Buf_Index[1] = 0;
        Pcntr.Buf_Index[2] = 0;

        create_pole();
    }

    /// <summary>
    /// Lays a checkerboard of colours 1 and 2 over the whole board, then draws colour 3 along
    /// diagonals and single cells, then writes 0 over stretches near the top rows.
    /// </summary>
    void sc01_init_level_120()
    {
        Pcntr.max_color = 3;

        // The odd and even index sets don't overlap, and together they cover all 273 cells. Since
        // 21 is odd, the even indices are the cells with x + y even.
        i = 1;
        while (i <= 271)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }
        i = 0;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
       
        // Adding 20 moves one row down and one column left. This line runs from 52 (x 10, y 2) to
        // 252 (x 0, y 12) in ten steps; one more step would wrap to 272, which is x 20 of the same
        // row.
        i = 52;
        while (i <= 252)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 20;
        }
        // 178 (x 10, y 8) runs to 258 (x 6, y 12), and the next loop runs from 8 (x 8, y 0) to 168
        // (x 0, y 8).
        i = 178;
        while (i <= 258)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 20;
        }
        i = 8;
        while (i <= 168)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 20;
        }
        // The down-right lines run 74 (x 11, y 3) to 272 (x 20, y 12), 12 (x 12, y 0) to 188 (x
        // 20, y 8), and 200 (x 11, y 9) to 266 (x 14, y 12). Each overwrites the checkerboard
        // colour on its cells.
        i = 74;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 12;
        while (i <= 188)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 200;
        while (i <= 266)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        // These single cells come after the checkerboard, so they also replace colours 1 or 2 with
        // 3.
        Pcntr.Buf_Index[126] = 3;
        Pcntr.Buf_Index[106] = 3;
        Pcntr.Buf_Index[146] = 3;
        Pcntr.Buf_Index[124] = 3;
        Pcntr.Buf_Index[102] = 3;
        Pcntr.Buf_Index[104] = 3;
        Pcntr.Buf_Index[84] = 3;
        Pcntr.Buf_Index[86] = 3;
        Pcntr.Buf_Index[46] = 3;
        Pcntr.Buf_Index[58] = 3;
        Pcntr.Buf_Index[26] = 3;
        Pcntr.Buf_Index[36] = 3;
        Pcntr.Buf_Index[12] = 3;
        Pcntr.Buf_Index[14] = 3;
        Pcntr.Buf_Index[16] = 3;
        Pcntr.Buf_Index[8] = 3;
        Pcntr.Buf_Index[6] = 3;
        Pcntr.Buf_Index[4] = 3;

        // Runs of consecutive indices can cross a row end. For example, 18 to 24 covers x 18 to 20
        // of row 0 and x 0 to 3 of row 1, and 38 to 45 covers x 17 to 20 of row 1 and x 0 to 3 of
        // row 2.
        i = 18;
        while (i <= 24)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 38;
        while (i <= 45)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        // 59 to 62 is x 17 to 20 of row 2; 64 to 66 is x 1 to 3 of row 3, leaving 63 (x 0) alone;
        // 80 to 82 is x 17 to 19 of row 3.
        i = 59;
        while (i <= 62)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 64;
        while (i <= 66)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 80;
        while (i <= 82)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        Pcntr.Buf_Index[0] = 0;
        Pcntr.Buf_Index[1] = 0;
        Pcntr.Buf_Index[2] = 0;

        create_pole();
    }

    /// <summary>
    /// Draws two crossing-line figures from diagonals only. The left figure uses colours 1 and 4
    /// between x 2 and 9, and the right figure uses colours 2 and 3 between x 11 and 18. All writes
    /// fall in rows 3 to 9, and every other cell keeps what Pcntr.Buf_Index held before.
    /// </summary>
    void sc01_init_level_121()
    {
        Pcntr.max_color = 4;

        // 66 (x 3, y 3) runs down-right to 198 (x 9, y 9), and 86 (x 2, y 4) to 152 (x 5, y 7).
        // The step-20 lines run from 72 (x 9, y 3) to 192 (x 3, y 9) and from 110 (x 5, y 5) to
        // 170 (x 2, y 8).
        i = 66;
        while (i <= 198)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 86;
        while (i <= 152)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }
        i = 72;
        while (i <= 192)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 20;
        }
        i = 110;
        while (i <= 170)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 20;
        }

        // The two long colour-2 lines cross at 140 (x 14, y 6), which both loops write with the
        // same value.
        i = 74;
        while (i <= 206)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 120;
        while (i <= 186)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        i = 80;
        while (i <= 200)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 20;
        }
        i = 102;
        while (i <= 162)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 20;
        }

        i = 75;
        while (i <= 207)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 95;
        while (i <= 161)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 81;
        while (i <= 201)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 20;
        }
        i = 119;
        while (i <= 179)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 20;
        }

        // 71 (x 8, y 3) runs down-left to 191 (x 2, y 9), and 65 (x 2, y 3) runs down-right to 197
        // (x 8, y 9); none of these cells is also written with colour 1.
        i = 71;
        while (i <= 191)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 20;
        }
        i = 65;
        while (i <= 197)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 22;
        }
        i = 93;
        while (i <= 153)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 20;
        }
        i = 111;
        while (i <= 177)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 22;
        }

        create_pole();
    }

    /// <summary>
    /// Builds the layout from vertical dotted lines and horizontal dotted runs. Step 42 keeps the
    /// column and skips a row, while step 2 keeps the row and skips a column. Only the written
    /// cells change.
    /// </summary>
    void sc01_init_level_122()
    {
        Pcntr.max_color = 4;

        // 59 (x 17, y 2) runs to 185 (x 17, y 8), and 39 (x 18, y 1) runs to 207 (x 18, y 9).
        // Colour 2 below fills the rows these lines skip in the same two columns.
        i = 59;
        while (i <= 185)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 42;
        }
        i = 39;
        while (i <= 207)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 42;
        }
        i = 99;
        while (i <= 183)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 42;
        }
        // 113 to 117 is x 8, 10 and 12 of row 5; 215 to 225 is x 5 to 15 of row 10; 237 to 247 is
        // x 6 to 16 of row 11.
        i = 113;
        while (i <= 117)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        i = 215;
        while (i <= 225)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        i = 237;
        while (i <= 247)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        i = 93;
        while (i <= 97)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        // 227 extends row 10's run to x 17, and 249 extends row 11's run to x 18.
        Pcntr.Buf_Index[161] = 1;
        Pcntr.Buf_Index[227] = 1;
        Pcntr.Buf_Index[249] = 1;

        // 38 to 206 puts colour 2 on rows 1, 3, 5, 7 and 9 of column 17, between colour 1's rows.
        // Likewise, 60 to 186 fills rows 2 to 8 of column 18 under colour 1's odd rows, so both
        // columns alternate colours 1 and 2.
        i = 38;
        while (i <= 206)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 42;
        }
        i = 60;
        while (i <= 186)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 42;
        }
        i = 90;
        while (i <= 132)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 42;
        }
        i = 152;
        while (i <= 158)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }
        i = 174;
        while (i <= 180)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }
        i = 216;
        while (i <= 228)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }
        i = 236;
        while (i <= 248)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }
        Pcntr.Buf_Index[152] = 2;
        Pcntr.Buf_Index[110] = 2;

        // Colours 3 and 4 alternate in a two-wide band down columns 2 and 3 (rows 1 to 11) and
        // along rows 1 and 2 (x 2 to 15). For example, 23 to 233 puts colour 3 on the odd rows of
        // column 2, and 44 to 212 below puts colour 4 on its even rows.
        i = 23;
        while (i <= 233)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 42;
        }
        i = 45;
        while (i <= 213)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 42;
        }
        i = 98;
        while (i <= 182)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 42;
        }
        i = 25;
        while (i <= 35)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        i = 47;
        while (i <= 57)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        i = 92;
        while (i <= 98)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        i = 114;
        while (i <= 118)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        Pcntr.Buf_Index[120] = 3;
        Pcntr.Buf_Index[162] = 3;

        i = 44;
        while (i <= 212)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 42;
        }
        i = 24;
        while (i <= 234)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 42;
        }
        i = 26;
        while (i <= 36)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 2;
        }
        i = 46;
        while (i <= 56)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 2;
        }
        i = 153;
        while (i <= 159)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 2;
        }
        i = 173;
        while (i <= 179)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 2;
        }
        Pcntr.Buf_Index[111] = 4;
        Pcntr.Buf_Index[131] = 4;
        Pcntr.Buf_Index[89] = 4;

        create_pole();
    }

    /// <summary>
    /// Draws inverted-V shapes in paired colours placed side by side, some with a dotted top row.
    /// The lines use step 20 down-left and step 22 down-right from a shared apex or row. Cells no
    /// line reaches keep their earlier values.
    /// </summary>
    void sc01_init_level_123()
    {
        Pcntr.max_color = 4;

        // 114 (x 9, y 5) runs to 234 (x 3, y 11), and 116 (x 11, y 5) runs to 248 (x 17, y 11).
        // The apex between them, 115, is left for colour 3's own V one column inside.
        i = 114;
        while (i <= 234)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 20;
        }
        i = 116;
        while (i <= 248)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 22;
        }

        // 70 (x 7, y 3) runs to 190 (x 1, y 9), and 76 (x 13, y 3) runs to 208 (x 19, y 9). The
        // row-3 top is joined by 72 and 74, which alternate with colour 3's 71, 73 and 75.
        i = 70;
        while (i <= 190)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 20;
        }
        i = 76;
        while (i <= 208)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 22;
        }
        Pcntr.Buf_Index[72] = 2;
        Pcntr.Buf_Index[74] = 2;


        // 26 (x 5, y 1) runs to 106 (x 1, y 5), and 36 (x 15, y 1) runs to 124 (x 19, y 5). With
        // 28 to 34 along row 1 they form the top chevron, and colour 4 lies one column inside.
        i = 115;
        while (i <= 235)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 20;
        }
        i = 71;
        while (i <= 191)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 20;
        }
        i = 26;
        while (i <= 106)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 20;
        }
        i = 36;
        while (i <= 124)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 75;
        while (i <= 207)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        i = 115;
        while (i <= 247)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 22;
        }
        // 199, 219 and 239 with 221 and 243 make a small V (apex x 10, y 9) just under colour 4's
        // V, whose apex is at 178.
        Pcntr.Buf_Index[28] = 3;
        Pcntr.Buf_Index[30] = 3;
        Pcntr.Buf_Index[32] = 3;
        Pcntr.Buf_Index[34] = 3;
        Pcntr.Buf_Index[73] = 3;
        Pcntr.Buf_Index[239] = 3;
        Pcntr.Buf_Index[219] = 3;
        Pcntr.Buf_Index[199] = 3;
        Pcntr.Buf_Index[221] = 3;
        Pcntr.Buf_Index[243] = 3;

        // Both legs start at 178 (x 10, y 8), so the apex is written twice with the same value.
        // The legs end at 238 (x 7, y 11) and 244 (x 13, y 11).
        i = 178;
        while (i <= 238)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 20;
        }
        i = 178;
        while (i <= 244)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 22;
        }
        i = 27;
        while (i <= 107)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 20;
        }
        i = 35;
        while (i <= 123)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 22;
        }
        Pcntr.Buf_Index[29] = 4;
        Pcntr.Buf_Index[31] = 4;
        Pcntr.Buf_Index[33] = 4;

        create_pole();
    }

    /// <summary>
    /// Places cells in short runs or one by one. A colour-1 and colour-3 figure spans rows 4 to 8
    /// between x 4 and 16, and a frame of colours 2 and 4 runs near the board edge. No cell is
    /// written with two colours, and unlisted cells keep earlier values.
    /// </summary>
    void sc01_init_level_124()
    {
        Pcntr.max_color = 4;

        // 173 to 183 is x 5 to 15 of row 8, 132 to 140 is x 6 to 14 of row 6, and 89 to 99 is x 5
        // to 15 of row 4. Colour 3 below fills the gaps, so these rows alternate 1 and 3.
        i = 173;
        while (i <= 183)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        i = 132;
        while (i <= 140)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        i = 89;
        while (i <= 99)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        // 109 and 151 (x 4, rows 5 and 7) and 121 and 163 (x 16) join the three rows at the
        // figure's sides.
        Pcntr.Buf_Index[109] = 1;
        Pcntr.Buf_Index[121] = 1;
        Pcntr.Buf_Index[151] = 1;
        Pcntr.Buf_Index[163] = 1;

        // 172 to 184 and 88 to 100 cover even x from 4 to 16 on rows 8 and 4. 133 to 139 is x 7 to
        // 13 on row 6, and 130 and 142 add x 4 and x 16 there.
        i = 172;
        while (i <= 184)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        i = 133;
        while (i <= 139)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        i = 88;
        while (i <= 100)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        Pcntr.Buf_Index[130] = 3;
        Pcntr.Buf_Index[142] = 3;

        // Every colour-2 index in this list is odd and every colour-4 index below is even. On this
        // odd-width board the two colours therefore follow the checkerboard and sit side by side
        // along rows 1, 2, 10 and 11 and columns 1, 2, 18 and 19. For example, 233 (x 2, y 11)
        // sits between 232 and 234.
        Pcntr.Buf_Index[233] = 2;
        Pcntr.Buf_Index[235] = 2;
        Pcntr.Buf_Index[215] = 2;
        Pcntr.Buf_Index[217] = 2;
        Pcntr.Buf_Index[239] = 2;
        Pcntr.Buf_Index[241] = 2;
        Pcntr.Buf_Index[243] = 2;
        Pcntr.Buf_Index[223] = 2;
        Pcntr.Buf_Index[225] = 2;
        Pcntr.Buf_Index[247] = 2;
        Pcntr.Buf_Index[249] = 2;
        Pcntr.Buf_Index[229] = 2;
        Pcntr.Buf_Index[187] = 2;
        Pcntr.Buf_Index[165] = 2;
        Pcntr.Buf_Index[123] = 2;
        Pcntr.Buf_Index[103] = 2;
        Pcntr.Buf_Index[211] = 2;
        Pcntr.Buf_Index[169] = 2;
        Pcntr.Buf_Index[149] = 2;
        Pcntr.Buf_Index[107] = 2;
        Pcntr.Buf_Index[85] = 2;
        Pcntr.Buf_Index[43] = 2;
        Pcntr.Buf_Index[23] = 2;
        Pcntr.Buf_Index[25] = 2;
        Pcntr.Buf_Index[47] = 2;
        Pcntr.Buf_Index[49] = 2;
        Pcntr.Buf_Index[29] = 2;
        Pcntr.Buf_Index[31] = 2;
        Pcntr.Buf_Index[33] = 2;
        Pcntr.Buf_Index[55] = 2;
        Pcntr.Buf_Index[57] = 2;
        Pcntr.Buf_Index[37] = 2;
        Pcntr.Buf_Index[39] = 2;
        Pcntr.Buf_Index[61] = 2;

        Pcntr.Buf_Index[128] = 4;
        Pcntr.Buf_Index[170] = 4;
        Pcntr.Buf_Index[190] = 4;
        Pcntr.Buf_Index[232] = 4;
        Pcntr.Buf_Index[234] = 4;
        Pcntr.Buf_Index[214] = 4;
        Pcntr.Buf_Index[216] = 4;
        Pcntr.Buf_Index[238] = 4;
        Pcntr.Buf_Index[240] = 4;
        Pcntr.Buf_Index[242] = 4;
        Pcntr.Buf_Index[244] = 4;
        Pcntr.Buf_Index[224] = 4;
        Pcntr.Buf_Index[226] = 4;
        Pcntr.Buf_Index[248] = 4;
        Pcntr.Buf_Index[250] = 4;
        Pcntr.Buf_Index[208] = 4;
        Pcntr.Buf_Index[186] = 4;
        Pcntr.Buf_Index[144] = 4;
        Pcntr.Buf_Index[102] = 4;
        Pcntr.Buf_Index[86] = 4;
        Pcntr.Buf_Index[64] = 4;
        Pcntr.Buf_Index[22] = 4;
        Pcntr.Buf_Index[24] = 4;
        Pcntr.Buf_Index[46] = 4;
        Pcntr.Buf_Index[48] = 4;
        Pcntr.Buf_Index[28] = 4;
        Pcntr.Buf_Index[30] = 4;
        Pcntr.Buf_Index[32] = 4;
        Pcntr.Buf_Index[34] = 4;
        Pcntr.Buf_Index[56] = 4;
        Pcntr.Buf_Index[58] = 4;
        Pcntr.Buf_Index[38] = 4;
        Pcntr.Buf_Index[40] = 4;
        Pcntr.Buf_Index[82] = 4;

        create_pole();
    }

    /// <summary>
    /// Fills four quadrants with dotted rows, writing only cells with odd x and odd y. Rows 1 to 11
    /// are used, at x 1 to 9 on the left and x 11 to 19 on the right. Top-left gets colour 2,
    /// bottom-left 1, top-right 3 and bottom-right 4; column 10 and even rows and columns keep
    /// earlier values.
    /// </summary>
    void sc01_init_level_125()
    {
        Pcntr.max_color = 4;

        // 232 is x 1, y 11, and each run covers x 1, 3, 5, 7 and 9. The next run starts 42 lower,
        // two rows up: 190 is y 9 and 148 is y 7.
        i = 232;
        while (i <= 240)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        i = 190;
        while (i <= 198)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        i = 148;
        while (i <= 156)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }

        i = 106;
        while (i <= 114)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }
        i = 64;
        while (i <= 72)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }
        i = 22;
        while (i <= 30)
        {
            Pcntr.Buf_Index[i] = 2;
            i += 2;
        }

        // 242 is x 11, y 11; each right-hand run starts 10 past its left-hand twin, skipping
        // column 10.
        i = 242;
        while (i <= 250)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 2;
        }
        i = 200;
        while (i <= 208)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 2;
        }
        i = 158;
        while (i <= 166)
        {
            Pcntr.Buf_Index[i] = 4;
            i += 2;
        }

        // 116, 74 and 32 are x 11 on rows 5, 3 and 1, so colour 3 takes the top-right quadrant.
        i = 116;
        while (i <= 124)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        i = 74;
        while (i <= 82)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }
        i = 32;
        while (i <= 40)
        {
            Pcntr.Buf_Index[i] = 3;
            i += 2;
        }

        create_pole();
    }

    /// <summary>
    /// Marks a checkerboard, writes 0 around the border, then gives every cell that is still
    /// non-zero colour 1 or colour 4 at random. Only those two colours appear even though max_color
    /// is 4, and the split differs on each run.
    /// </summary>
    void sc01_init_level_126()
    {
        Pcntr.max_color = 4;

        // 22 to 250 covers the even indices of rows 1 to 11, the cells with x + y even; the 1
        // written here only marks cells for the random pass. Odd cells are not written and keep
        // their previous values.
        i = 22;
        while (i <= 250)
        {
            Pcntr.Buf_Index[i] = 1;
            i += 2;
        }
        // Step 21 walks down one column: 0 to 252 is column 0 and 20 to 272 is column 20. The two
        // row loops then zero rows 12 and 0, leaving a ring of 0 around the 19-by-11 interior.
        i = 0;
        while (i <= 252)
        {
            Pcntr.Buf_Index[i] = 0;
            i += 21;
        }
        i = 20;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 0;
            i += 21;
        }
        i = 252;
        while (i <= 272)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 0;
        while (i <= 20)
        {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        // Visits all 273 cells but recolours only non-zero ones, so the ring stays 0. The integer
        // Random.Range excludes its upper bound, so Random.Range(0, 2) returns 0 or 1, giving
        // colour 1 or 4 with equal odds. An odd interior cell that already held a non-zero value
        // is recoloured the same way.
        i = 0;
        while (i <= 272)
        {
            if (Pcntr.Buf_Index[i] != 0)
            {
                if (Random.Range(0, 2) == 0)
                    Pcntr.Buf_Index[i] = 1;
                else
                    Pcntr.Buf_Index[i] = 4;
            }
            i++;
        }
        // Runs after the random pass, so the field is built from the randomised values.
        create_pole();
    }
}
