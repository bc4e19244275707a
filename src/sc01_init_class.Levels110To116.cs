/*
 * Seven level methods each fill Pcntr.Buf_Index with a starting layout and then call create_pole.
 * Each one sets Pcntr.max_color to 3 and covers every index from 0 to 272 with colours 1 to 3, in
 * a checkerboard or diagonal-stripe pattern. It then overwrites chosen cells with 0 or other
 * values, and because later writes win, the order of the loops shapes the result. Level 112
 * indexes cells as y * 21 + x, so the board reads as 13 rows of 21 cells: a step of 21 goes
 * straight down, 20 goes down-left and 22 goes down-right. The counters i, x and y are class
 * fields, not locals.
 */
using Assets.Scripts;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class sc01_init_class : MonoBehaviour {

    /// <summary>
    /// Lays a 1/3 checkerboard, draws two down-left lines of colour 2, and zeroes two diagonal
    /// bands on either side of them.
    /// </summary>
    void sc01_init_level_110() {
        Pcntr.max_color = 3;
        // Even indices get 1 and odd indices get 3. A row holds an odd 21 cells, so a cell and the
        // one below it also differ in parity, and no two orthogonal neighbours share a colour.
        for (i = 0; i <= 272; i = i + 2) Pcntr.Buf_Index[i] = 1;
        for (i = 1; i <= 271; i = i + 2) Pcntr.Buf_Index[i] = 3;
        // Starts 15 and 17 are odd, and a step of 20 keeps parity, so these lines replace only 3s.
        // The line from 15 runs from row 0, column 15 to 255, which is row 12, column 3.
        for (i = 15; i <= 255; i = i + 20) Pcntr.Buf_Index[i] = 2;
        for (i = 17; i <= 257; i = i + 20) Pcntr.Buf_Index[i] = 2;
        // This diagonal ends at 231 (row 11, column 0). The next step, 251, would land on row 11,
        // column 20 at the far edge.
        for (i = 11; i <= 231; i = i + 20) Pcntr.Buf_Index[i] = 0;
        for (i = 12; i <= 252; i = i + 20) Pcntr.Buf_Index[i] = 0;
        for (i = 13; i <= 253; i = i + 20) Pcntr.Buf_Index[i] = 0;
        // Index 254 (row 12, column 2) lies on the diagonal from 14, so only that diagonal's
        // bottom cell is cleared. Index 18 clears only the top cell of its own diagonal.
        Pcntr.Buf_Index[254] = 0;
        Pcntr.Buf_Index[18] = 0;
        for (i = 19; i <= 259; i = i + 20) Pcntr.Buf_Index[i] = 0;
        for (i = 20; i <= 260; i = i + 20) Pcntr.Buf_Index[i] = 0;
        for (i = 41; i <= 261; i = i + 20) Pcntr.Buf_Index[i] = 0;
        create_pole();
    }

    void sc01_init_level_111() {
        Pcntr.max_color = 3;
        // Each loop paints one down-right diagonal, starting on column 0 or on row 0 and stopping
        // at the board edge, so together the loops write every index from 0 to 272 exactly once.
        // The colour follows (column − row) mod 3: 0 gives 2, 1 gives 3 and 2 gives 1, so
        // orthogonal neighbours always differ. Example: 210 is row 10, column 0, and −10 mod 3 is
        // 2, giving colour 1.
        for (i = 210; i <= 254; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 147; i <= 257; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 84; i <= 260; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 21; i <= 263; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 2; i <= 266; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 5; i <= 269; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 8; i <= 272; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 11; i <= 209; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 14; i <= 146; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 17; i <= 83; i = i + 22) Pcntr.Buf_Index[i] = 1;
        // Index 20 is row 0, column 20, and one more step would wrap to 42 (row 2, column 0), so
        // this diagonal is a single cell. Index 252 below is the same case.
        Pcntr.Buf_Index[20] = 1;
        for (i = 189; i <= 255; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 126; i <= 258; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 63; i <= 261; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 0; i <= 264; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 3; i <= 267; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 6; i <= 270; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 9; i <= 251; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 12; i <= 188; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 15; i <= 125; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 18; i <= 62; i = i + 22) Pcntr.Buf_Index[i] = 2;
        Pcntr.Buf_Index[252] = 2;
        for (i = 231; i <= 253; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 168; i <= 256; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 105; i <= 259; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 42; i <= 262; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 1; i <= 265; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 4; i <= 268; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 7; i <= 271; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 10; i <= 230; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 13; i <= 167; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 16; i <= 104; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 19; i <= 41; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 6; i <= 126; i = i + 20) Pcntr.Buf_Index[i] = 0;
        for (i = 7; i <= 147; i = i + 20) Pcntr.Buf_Index[i] = 0;
        for (i = 17; i <= 257; i = i + 20) Pcntr.Buf_Index[i] = 0;
        for (i = 18; i <= 258; i = i + 20) Pcntr.Buf_Index[i] = 0;
        // These step-21 loops clear column 20 on rows 8–12, column 19 on rows 9–12 and column 18
        // on rows 10–12, forming a stepped corner. The loops from 0 and 1 do the same at the top
        // left.
        for (i = 188; i <= 272; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 208; i <= 271; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 228; i <= 270; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 0; i <= 63; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 1; i <= 43; i = i + 21) Pcntr.Buf_Index[i] = 0;
        // These single cells extend the stepped corners, for example 248 is row 11, column 17.
        Pcntr.Buf_Index[248] = 0;
        Pcntr.Buf_Index[268] = 0;
        Pcntr.Buf_Index[269] = 0;
        Pcntr.Buf_Index[23] = 0;
        Pcntr.Buf_Index[2] = 0;
        Pcntr.Buf_Index[3] = 0;
        create_pole();
    }

    /// <summary>
    /// Reuses the diagonal colouring, then turns the left ten columns into a sparse grid of colour
    /// 1.
    /// </summary>
    void sc01_init_level_112() {
        Pcntr.max_color = 3;
        Pcntr.num_rassada_max = 5;
        for (i = 210; i <= 254; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 147; i <= 257; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 84; i <= 260; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 21; i <= 263; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 2; i <= 266; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 5; i <= 269; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 8; i <= 272; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 11; i <= 209; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 14; i <= 146; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 17; i <= 83; i = i + 22) Pcntr.Buf_Index[i] = 1;
        Pcntr.Buf_Index[20] = 1;
        for (i = 189; i <= 255; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 126; i <= 258; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 63; i <= 261; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 0; i <= 264; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 3; i <= 267; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 6; i <= 270; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 9; i <= 251; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 12; i <= 188; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 15; i <= 125; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 18; i <= 62; i = i + 22) Pcntr.Buf_Index[i] = 2;
        Pcntr.Buf_Index[252] = 2;
        for (i = 231; i <= 253; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 168; i <= 256; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 105; i <= 259; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 42; i <= 262; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 1; i <= 265; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 4; i <= 268; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 7; i <= 271; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 10; i <= 230; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 13; i <= 167; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 16; i <= 104; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 19; i <= 41; i = i + 22) Pcntr.Buf_Index[i] = 3;
        // Zeroes columns 0 to 9 of all 13 rows. For example, y = 12 and x = 9 give index 261.
        for (y = 0; y <= 12; y++) {
            for (x = 0; x <= 9; x++) {
                i = y * 21 + x;
                Pcntr.Buf_Index[i] = 0;
            }
        }
        // A step of 42 moves two rows down in the same column, so colour 1 lands on even rows and
        // even columns 0 to 8 of the cleared block. For example, 254 is row 12, column 2.
        for (i = 0; i <= 252; i = i + 42) Pcntr.Buf_Index[i] = 1;
        for (i = 2; i <= 254; i = i + 42) Pcntr.Buf_Index[i] = 1;
        for (i = 4; i <= 256; i = i + 42) Pcntr.Buf_Index[i] = 1;
        for (i = 6; i <= 258; i = i + 42) Pcntr.Buf_Index[i] = 1;
        for (i = 8; i <= 260; i = i + 42) Pcntr.Buf_Index[i] = 1;
        create_pole();
    }

    void sc01_init_level_113() {
        Pcntr.max_color = 3;
        for (i = 210; i <= 254; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 147; i <= 257; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 84; i <= 260; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 21; i <= 263; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 2; i <= 266; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 5; i <= 269; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 8; i <= 272; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 11; i <= 209; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 14; i <= 146; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 17; i <= 83; i = i + 22) Pcntr.Buf_Index[i] = 1;
        Pcntr.Buf_Index[20] = 1;
        for (i = 189; i <= 255; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 126; i <= 258; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 63; i <= 261; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 0; i <= 264; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 3; i <= 267; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 6; i <= 270; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 9; i <= 251; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 12; i <= 188; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 15; i <= 125; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 18; i <= 62; i = i + 22) Pcntr.Buf_Index[i] = 2;
        Pcntr.Buf_Index[252] = 2;
        for (i = 231; i <= 253; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 168; i <= 256; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 105; i <= 259; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 42; i <= 262; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 1; i <= 265; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 4; i <= 268; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 7; i <= 271; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 10; i <= 230; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 13; i <= 167; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 16; i <= 104; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 19; i <= 41; i = i + 22) Pcntr.Buf_Index[i] = 3;
        // Runs that use i++ wrap across row ends. Here 249–255 covers row 11, columns 18–20 and
        // also row 12, columns 0–3, so one loop trims two corners.
        for (i = 249; i <= 255; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 269; i <= 272; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 229; i <= 233; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 209; i <= 211; i++) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[189] = 0;
        Pcntr.Buf_Index[83] = 0;
        // The top runs mirror this pattern: 17–23 spans row 0, columns 17–20 and row 1, columns
        // 0–2.
        for (i = 61; i <= 63; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 39; i <= 43; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 17; i <= 23; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 0; i <= 3; i++) Pcntr.Buf_Index[i] = 0;
        // The 25 distinct cells set to 9 are written after the zero runs. The value 9 lies outside
        // the range 0 to 3 used elsewhere in this code.
        Pcntr.Buf_Index[267] = 9;
        Pcntr.Buf_Index[237] = 9;
        Pcntr.Buf_Index[214] = 9;
        Pcntr.Buf_Index[220] = 9;
        Pcntr.Buf_Index[224] = 9;
        Pcntr.Buf_Index[207] = 9;
        Pcntr.Buf_Index[197] = 9;
        Pcntr.Buf_Index[181] = 9;
        Pcntr.Buf_Index[171] = 9;
        Pcntr.Buf_Index[164] = 9;
        Pcntr.Buf_Index[153] = 9;
        Pcntr.Buf_Index[136] = 9;
        Pcntr.Buf_Index[128] = 9;
        Pcntr.Buf_Index[122] = 9;
        Pcntr.Buf_Index[118] = 9;
        Pcntr.Buf_Index[109] = 9;
        Pcntr.Buf_Index[99] = 9;
        Pcntr.Buf_Index[90] = 9;
        Pcntr.Buf_Index[74] = 9;
        Pcntr.Buf_Index[71] = 9;
        Pcntr.Buf_Index[66] = 9;
        Pcntr.Buf_Index[59] = 9;
        Pcntr.Buf_Index[48] = 9;
        Pcntr.Buf_Index[31] = 9;
        Pcntr.Buf_Index[35] = 9;
        create_pole();
    }

    void sc01_init_level_114() {
        Pcntr.max_color = 3;
        // Odd indices get 2 and even indices get 1. The two loops write to disjoint indices.
        for (i = 1; i <= 271; i = i + 2) Pcntr.Buf_Index[i] = 2;
        for (i = 0; i <= 272; i = i + 2) Pcntr.Buf_Index[i] = 1;
        // These runs zero columns 0–4 and 16–20 on rows 9 and 6. For example, 205 is row 9, column
        // 16.
        for (i = 189; i <= 193; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 205; i <= 209; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 126; i <= 130; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 142; i <= 146; i++) Pcntr.Buf_Index[i] = 0;
        // Clears rows 0 to 3 of columns 17, 14, 6 and 3. For example, 80 is row 3, column 17.
        for (i = 17; i <= 80; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 14; i <= 77; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 6; i <= 69; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 3; i <= 66; i = i + 21) Pcntr.Buf_Index[i] = 0;
        create_pole();
    }

    void sc01_init_level_115() {
        Pcntr.max_color = 3;
        for (i = 210; i <= 254; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 147; i <= 257; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 84; i <= 260; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 21; i <= 263; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 2; i <= 266; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 5; i <= 269; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 8; i <= 272; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 11; i <= 209; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 14; i <= 146; i = i + 22) Pcntr.Buf_Index[i] = 1;
        for (i = 17; i <= 83; i = i + 22) Pcntr.Buf_Index[i] = 1;
        Pcntr.Buf_Index[20] = 1;
        for (i = 189; i <= 255; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 126; i <= 258; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 63; i <= 261; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 0; i <= 264; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 3; i <= 267; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 6; i <= 270; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 9; i <= 251; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 12; i <= 188; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 15; i <= 125; i = i + 22) Pcntr.Buf_Index[i] = 2;
        for (i = 18; i <= 62; i = i + 22) Pcntr.Buf_Index[i] = 2;
        Pcntr.Buf_Index[252] = 2;
        for (i = 231; i <= 253; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 168; i <= 256; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 105; i <= 259; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 42; i <= 262; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 1; i <= 265; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 4; i <= 268; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 7; i <= 271; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 10; i <= 230; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 13; i <= 167; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 16; i <= 104; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 19; i <= 41; i = i + 22) Pcntr.Buf_Index[i] = 3;
        // Trims columns 19 and 20 near the top and bottom rows. For example, 209 to 272 is column
        // 20, rows 9 to 12.
        for (i = 209; i <= 272; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 229; i <= 271; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 20; i <= 83; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 19; i <= 61; i = i + 21) Pcntr.Buf_Index[i] = 0;
        // Clears column 0 on rows 3–9, column 1 on rows 4–8 and column 2 on rows 5–7. Cell 129
        // adds row 6, column 3, giving a wedge whose tip points right.
        for (i = 63; i <= 189; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 85; i <= 169; i = i + 21) Pcntr.Buf_Index[i] = 0;
        for (i = 107; i <= 149; i = i + 21) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[129] = 0;
        Pcntr.Buf_Index[249] = 0;
        Pcntr.Buf_Index[269] = 0;
        Pcntr.Buf_Index[270] = 0;
        Pcntr.Buf_Index[39] = 0;
        Pcntr.Buf_Index[17] = 0;
        Pcntr.Buf_Index[18] = 0;
        create_pole();
    }

    void sc01_init_level_116() {
        Pcntr.max_color = 3;
        for (i = 1; i <= 271; i = i + 2) Pcntr.Buf_Index[i] = 2;
        for (i = 0; i <= 272; i = i + 2) Pcntr.Buf_Index[i] = 1;
        // Each start (5, 15, 89 and 99) is the apex of a Λ in colour 3: step 20 draws the left arm
        // and step 22 the right arm. The inner arms meet at 115 (row 5, column 10) and at 199 (row
        // 9, column 10).
        for (i = 89; i <= 189; i = i + 20) Pcntr.Buf_Index[i] = 3;
        for (i = 99; i <= 199; i = i + 20) Pcntr.Buf_Index[i] = 3;
        for (i = 15; i <= 115; i = i + 20) Pcntr.Buf_Index[i] = 3;
        for (i = 5; i <= 105; i = i + 20) Pcntr.Buf_Index[i] = 3;
        for (i = 5; i <= 115; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 15; i <= 125; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 89; i <= 199; i = i + 22) Pcntr.Buf_Index[i] = 3;
        for (i = 99; i <= 209; i = i + 22) Pcntr.Buf_Index[i] = 3;
        // Clears all of row 12 and columns 1 to 19 of row 11, which leaves only 231 and 251 on row
        // 11.
        for (i = 252; i <= 272; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 232; i <= 250; i++) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[262] = 2;
        Pcntr.Buf_Index[241] = 2;
        // Each pair of runs builds a stepped triangle centred on column 5 or column 15, with
        // widths 7, 5, 3 and 1 on rows 10 down to 7. For example, 212–218 is row 10, columns 2–8.
        for (i = 212; i <= 218; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 222; i <= 228; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 192; i <= 196; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 202; i <= 206; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 172; i <= 174; i++) Pcntr.Buf_Index[i] = 0;
        for (i = 182; i <= 184; i++) Pcntr.Buf_Index[i] = 0;
        Pcntr.Buf_Index[152] = 0;
        Pcntr.Buf_Index[162] = 0;
        // This is the last write to cell 262, so it ends as 1, replacing the 2 set above.
        Pcntr.Buf_Index[262] = 1;
        create_pole();
    }
}
