/*
 * Holds one setup method per level, and each follows the same order: set Pcntr.max_color, write
 * codes into Pcntr.Buf_Index, then call create_pole last so it sees the finished buffer. The loops
 * read the buffer as rows of 21 cells over indices 0 to 272 (13 rows), so index = row*21 + column.
 * Steps of 21, 22, 20, 42 and 2 then trace a column, a down-right diagonal, a down-left diagonal,
 * every second row of one column, and alternate cells. Within a method a later write replaces an
 * earlier one at the same index, and cells a method never writes keep whatever the buffer held
 * before. The counter i is not a local, but every loop assigns it first, so its old value never
 * matters.
 */
using UnityEngine;
using TexturePacker;

public partial class sc01_init_class : MonoBehaviour {

    /// <summary>
    /// Paints colours with twenty-four step-22 loops, six per colour, so each colour forms a band
    /// of parallel down-right diagonals; a final column of code 9 is written on top.
    /// </summary>
    void sc01_init_level_127() {
        Pcntr.max_color = 4;
        // Worked example: 148 is row 7, column 1 (7*21 + 1); each step of 22 moves one row down
        // and one column right, giving (7,1), (8,2), (9,3), (10,4) and (11,5), which ends at 236.
        for (i = 148; i <= 236; i += 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 106; i <= 216; i += 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 86; i <= 196; i += 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 66; i <= 176; i += 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 46; i <= 156; i += 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 26; i <= 114; i += 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 158; i <= 246; i += 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 116; i <= 226; i += 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 96; i <= 206; i += 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 76; i <= 186; i += 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 56; i <= 166; i += 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 36; i <= 124; i += 22) { Pcntr.Buf_Index[i] = 2; }
        for (i = 179; i <= 245; i += 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 137; i <= 225; i += 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 95; i <= 205; i += 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 75; i <= 185; i += 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 55; i <= 165; i += 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 35; i <= 145; i += 22) { Pcntr.Buf_Index[i] = 3; }
        for (i = 127; i <= 237; i += 22) { Pcntr.Buf_Index[i] = 4; }
        for (i = 107; i <= 217; i += 22) { Pcntr.Buf_Index[i] = 4; }
        for (i = 87; i <= 197; i += 22) { Pcntr.Buf_Index[i] = 4; }
        for (i = 67; i <= 177; i += 22) { Pcntr.Buf_Index[i] = 4; }
        for (i = 47; i <= 135; i += 22) { Pcntr.Buf_Index[i] = 4; }
        for (i = 27; i <= 93; i += 22) { Pcntr.Buf_Index[i] = 4; }
        // Step 21 keeps the column fixed. 73 is row 3, column 10 and 199 is row 9, column 10, so
        // column 10 gets code 9 in rows 3 to 9; because this loop runs after all colour loops, any
        // colour already in those cells is replaced.
        for (i = 73; i <= 199; i += 21) { Pcntr.Buf_Index[i] = 9; } 
        create_pole();
    }

    /// <summary>
    /// Fills alternate cells with colour 3, then zeroes the outer ring.
    /// </summary>
    void sc01_init_level_128() {
        Pcntr.max_color = 4;
        // Runs from 22 (row 1, column 1) to 250 (row 11, column 19) in steps of 2; since a row has
        // an odd length of 21, even indices fall on alternating columns in alternating rows, which
        // gives a checkerboard.
        for (i = 22; i <= 250; i += 2) { Pcntr.Buf_Index[i] = 3; }
        // These four clearing loops must come after the fill, because the fill also reaches border
        // cells such as 42 and 62 (row 2, columns 0 and 20). They zero column 0, column 20, the
        // last row and the first row, and the corners are simply zeroed twice.
        for (i = 0; i <= 252; i += 21) { Pcntr.Buf_Index[i] = 0; }
        for (i = 20; i <= 272; i += 21) { Pcntr.Buf_Index[i] = 0; }
        for (i = 252; i <= 272; i += 1) { Pcntr.Buf_Index[i] = 0; }
        for (i = 0; i <= 20; i += 1) { Pcntr.Buf_Index[i] = 0; }
        create_pole();
    }

    /// <summary>
    /// Colours 1 and 3 come from step-42 loops plus single cells, and colours 2 and 4 from
    /// interleaved step-2 runs on shared rows.
    /// </summary>
    void sc01_init_level_129() {
        Pcntr.max_color = 4;
        // Step 42 keeps the column and skips a row: 43 is row 2, column 1, followed by rows 4, 6,
        // 8 and 10 at 211.
        for (i = 43; i <= 211; i += 42) { Pcntr.Buf_Index[i] = 1; }
        for (i = 65; i <= 191; i += 42) { Pcntr.Buf_Index[i] = 1; }
        for (i = 87; i <= 171; i += 42) { Pcntr.Buf_Index[i] = 1; }
        for (i = 81; i <= 207; i += 42) { Pcntr.Buf_Index[i] = 1; }
        for (i = 61; i <= 229; i += 42) { Pcntr.Buf_Index[i] = 1; }
        for (i = 101; i <= 185; i += 42) { Pcntr.Buf_Index[i] = 1; }
        Pcntr.Buf_Index[131] = 1; Pcntr.Buf_Index[151] = 1;
        Pcntr.Buf_Index[109] = 1; Pcntr.Buf_Index[121] = 1;
        Pcntr.Buf_Index[141] = 1; Pcntr.Buf_Index[163] = 1;
        for (i = 22; i <= 232; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 44; i <= 212; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 66; i <= 192; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 88; i <= 172; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 100; i <= 184; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 80; i <= 206; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 60; i <= 228; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 40; i <= 250; i += 42) { Pcntr.Buf_Index[i] = 3; }
        Pcntr.Buf_Index[152] = 3; Pcntr.Buf_Index[120] = 3;
        Pcntr.Buf_Index[140] = 3; Pcntr.Buf_Index[132] = 3;
        Pcntr.Buf_Index[110] = 3; Pcntr.Buf_Index[162] = 3;
        // Colour 2 (odd indices) and colour 4 (even indices, from the next block) alternate along
        // each row. Row 10 spans columns 5 to 15 (215 to 225), rows 5 and 6 only columns 8 to 12,
        // and row 2 again columns 5 to 15 (47 to 57), so the two colours form an hourglass.
        for (i = 215; i <= 225; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 195; i <= 203; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 175; i <= 181; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 155; i <= 159; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 135; i <= 137; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 113; i <= 117; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 91; i <= 97; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 69; i <= 77; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 47; i <= 57; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 216; i <= 224; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 196; i <= 202; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 176; i <= 180; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 156; i <= 158; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 134; i <= 138; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 114; i <= 116; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 92; i <= 96; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 70; i <= 76; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 48; i <= 56; i += 2) { Pcntr.Buf_Index[i] = 4; }
        create_pole();
    }

    /// <summary>
    /// Places scattered colours using short step-2 runs, each filling alternate columns of one row,
    /// plus many single cells.
    /// </summary>
    void sc01_init_level_130() {
        Pcntr.max_color = 4;
        // For example, 180 to 186 is row 8, columns 12, 14, 16 and 18.
        for (i = 180; i <= 186; i += 2) { Pcntr.Buf_Index[i] = 1; }
        for (i = 137; i <= 145; i += 2) { Pcntr.Buf_Index[i] = 1; }
        for (i = 96; i <= 102; i += 2) { Pcntr.Buf_Index[i] = 1; }
        Pcntr.Buf_Index[224] = 1; Pcntr.Buf_Index[226] = 1; Pcntr.Buf_Index[202] = 1; 
        Pcntr.Buf_Index[206] = 1; Pcntr.Buf_Index[76] = 1; Pcntr.Buf_Index[80] = 1;
        Pcntr.Buf_Index[56] = 1; Pcntr.Buf_Index[58] = 1;
        for (i = 138; i <= 144; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 201; i <= 207; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 75; i <= 81; i += 2) { Pcntr.Buf_Index[i] = 2; }
        Pcntr.Buf_Index[245] = 2; Pcntr.Buf_Index[247] = 2; Pcntr.Buf_Index[223] = 2; 
        Pcntr.Buf_Index[227] = 2; Pcntr.Buf_Index[179] = 2; Pcntr.Buf_Index[181] = 2; 
        Pcntr.Buf_Index[185] = 2; Pcntr.Buf_Index[187] = 2; Pcntr.Buf_Index[101] = 2; 
        Pcntr.Buf_Index[103] = 2; Pcntr.Buf_Index[95] = 2; Pcntr.Buf_Index[97] = 2; 
        Pcntr.Buf_Index[55] = 2; Pcntr.Buf_Index[59] = 2; Pcntr.Buf_Index[35] = 2; 
        Pcntr.Buf_Index[37] = 2;
        for (i = 191; i <= 197; i += 2) { Pcntr.Buf_Index[i] = 3; }
        for (i = 128; i <= 134; i += 2) { Pcntr.Buf_Index[i] = 3; }
        for (i = 65; i <= 71; i += 2) { Pcntr.Buf_Index[i] = 3; }
        Pcntr.Buf_Index[235] = 3; Pcntr.Buf_Index[237] = 3; Pcntr.Buf_Index[213] = 3; 
        Pcntr.Buf_Index[217] = 3; Pcntr.Buf_Index[169] = 3; Pcntr.Buf_Index[171] = 3; 
        Pcntr.Buf_Index[175] = 3; Pcntr.Buf_Index[177] = 3; Pcntr.Buf_Index[85] = 3; 
        Pcntr.Buf_Index[87] = 3; Pcntr.Buf_Index[91] = 3; Pcntr.Buf_Index[93] = 3; 
        Pcntr.Buf_Index[45] = 3; Pcntr.Buf_Index[49] = 3; Pcntr.Buf_Index[25] = 3; 
        Pcntr.Buf_Index[27] = 3; 
        for (i = 170; i <= 176; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 127; i <= 135; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 86; i <= 92; i += 2) { Pcntr.Buf_Index[i] = 4; }
        Pcntr.Buf_Index[214] = 4; Pcntr.Buf_Index[216] = 4; Pcntr.Buf_Index[192] = 4; 
        Pcntr.Buf_Index[196] = 4; Pcntr.Buf_Index[66] = 4; Pcntr.Buf_Index[70] = 4;
        Pcntr.Buf_Index[46] = 4; Pcntr.Buf_Index[48] = 4;
        create_pole();
    }

    /// <summary>
    /// Builds rows where two colours alternate, then turns the right-hand column into code 9.
    /// </summary>
    void sc01_init_level_131() {
        Pcntr.max_color = 4;
        // This run and the colour-3 run from 191 to 197 share row 9 with opposite parity: colour 1
        // takes columns 3, 5, 7 and 9, and colour 3 takes columns 2, 4, 6 and 8, so the two
        // colours alternate along the row.
        for (i = 192; i <= 198; i += 2) { Pcntr.Buf_Index[i] = 1; }
        for (i = 178; i <= 186; i += 2) { Pcntr.Buf_Index[i] = 1; }
        for (i = 133; i <= 145; i += 2) { Pcntr.Buf_Index[i] = 1; }
        for (i = 94; i <= 102; i += 2) { Pcntr.Buf_Index[i] = 1; }
        for (i = 66; i <= 72; i += 2) { Pcntr.Buf_Index[i] = 1; }
        Pcntr.Buf_Index[151] = 1; Pcntr.Buf_Index[153] = 1; Pcntr.Buf_Index[109] = 1; 
        Pcntr.Buf_Index[111] = 1;
        for (i = 232; i <= 242; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 222; i <= 228; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 150; i <= 154; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 134; i <= 144; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 108; i <= 112; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 54; i <= 60; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 22; i <= 32; i += 2) { Pcntr.Buf_Index[i] = 2; }
        for (i = 191; i <= 197; i += 2) { Pcntr.Buf_Index[i] = 3; }
        for (i = 177; i <= 187; i += 2) { Pcntr.Buf_Index[i] = 3; }
        for (i = 93; i <= 103; i += 2) { Pcntr.Buf_Index[i] = 3; }
        for (i = 65; i <= 71; i += 2) { Pcntr.Buf_Index[i] = 3; }
        for (i = 233; i <= 241; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 221; i <= 229; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 53; i <= 61; i += 2) { Pcntr.Buf_Index[i] = 4; }
        for (i = 23; i <= 31; i += 2) { Pcntr.Buf_Index[i] = 4; }
        // 20 plus multiples of 21 is column 20 in every row. Running last, this loop sets the
        // whole right-hand column to 9, over any colour placed there.
        for (i = 20; i <= 272; i += 21) { Pcntr.Buf_Index[i] = 9; } 
        create_pole();
    }

    /// <summary>
    /// Produces a random checkerboard of three colours inside a zeroed border.
    /// </summary>
    void sc01_init_level_132() {
        Pcntr.max_color = 4;
        // With int arguments, Random.Range excludes its upper bound, so each cell gets a value
        // from 1 to 4 before remapping.
        for (i = 22; i <= 250; i += 2) { Pcntr.Buf_Index[i] = Random.Range(1,5); }
        // This is the same border clearing as level 128; it is needed here too because the fill
        // reaches border cells.
        for (i = 0; i <= 252; i += 21) { Pcntr.Buf_Index[i] = 0; }
        for (i = 20; i <= 272; i += 21) { Pcntr.Buf_Index[i] = 0; }
        for (i = 252; i <= 272; i += 1) { Pcntr.Buf_Index[i] = 0; }
        for (i = 0; i <= 20; i += 1) { Pcntr.Buf_Index[i] = 0; }
        // Remaps every nonzero cell by its value mod 3: 3 becomes 1; 1 and 4 become 2; 2 becomes
        // 4. Colour 3 therefore never appears, colour 2 comes out about half the time, and colours
        // 1 and 4 about a quarter each. The scan covers all 273 cells, so any nonzero value this
        // method did not write is remapped as well, for example a 9 becomes 1.
        for (i=0; i<=272;i++) {
            if (Pcntr.Buf_Index[i]!=0) {
                if (Pcntr.Buf_Index[i] % 3 == 0) { Pcntr.Buf_Index[i] = 1; }
                else if (Pcntr.Buf_Index[i] % 3 == 1) { Pcntr.Buf_Index[i] = 2; }
                else { Pcntr.Buf_Index[i] = 4; }
            }
        }
        create_pole();
    }

    /// <summary>
    /// Draws two crossing three-wide diagonal bands in an X, then adds single cells of colours 2
    /// and 3.
    /// </summary>
    void sc01_init_level_133() {
        Pcntr.max_color = 4;
        // Step 20 moves one row down and one column left: 15 is row 0, column 15 and 255 is row
        // 12, column 3. The loops at 15, 16 and 17 form one band, and the step-22 loops at 3, 4
        // and 5 form the mirrored band.
        for (i = 15; i <= 255; i += 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 17; i <= 257; i += 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 3; i <= 267; i += 22) { Pcntr.Buf_Index[i] = 1; }
        for (i = 5; i <= 269; i += 22) { Pcntr.Buf_Index[i] = 1; }
        Pcntr.Buf_Index[172] = 2; Pcntr.Buf_Index[184] = 2; Pcntr.Buf_Index[150] = 2; 
        Pcntr.Buf_Index[152] = 2; Pcntr.Buf_Index[162] = 2; Pcntr.Buf_Index[164] = 2; 
        Pcntr.Buf_Index[128] = 2; Pcntr.Buf_Index[130] = 2; Pcntr.Buf_Index[132] = 2; 
        Pcntr.Buf_Index[140] = 2; Pcntr.Buf_Index[142] = 2; Pcntr.Buf_Index[144] = 2; 
        Pcntr.Buf_Index[108] = 2; Pcntr.Buf_Index[110] = 2; Pcntr.Buf_Index[120] = 2; 
        Pcntr.Buf_Index[122] = 2; Pcntr.Buf_Index[100] = 2; Pcntr.Buf_Index[240] =  2; 
        Pcntr.Buf_Index[242] = 2; Pcntr.Buf_Index[88] = 2; Pcntr.Buf_Index[31] = 2; 
        Pcntr.Buf_Index[241] = 3; Pcntr.Buf_Index[171] = 3; Pcntr.Buf_Index[185] = 3;
        Pcntr.Buf_Index[149] = 3; Pcntr.Buf_Index[151] = 3; Pcntr.Buf_Index[163] = 3; 
        Pcntr.Buf_Index[165] = 3; Pcntr.Buf_Index[127] = 3; Pcntr.Buf_Index[129] = 3; 
        Pcntr.Buf_Index[131] = 3; Pcntr.Buf_Index[141] = 3; Pcntr.Buf_Index[143] = 3; 
        Pcntr.Buf_Index[145] = 3; Pcntr.Buf_Index[107] = 3; Pcntr.Buf_Index[109] = 3; 
        Pcntr.Buf_Index[121] = 3; Pcntr.Buf_Index[123] = 3; Pcntr.Buf_Index[101] = 3;
        Pcntr.Buf_Index[87] = 3; Pcntr.Buf_Index[30] = 3; Pcntr.Buf_Index[32] = 3;
        // Where the bands cross, both loops write the same colour. For example, 136 (row 6, column
        // 10) gets 4 from both 16 + 6*20 and 4 + 6*22, and 135 gets 1 from both 15 + 6*20 and 3 +
        // 6*22, so the loop order does not change the crossing.
        for (i = 16; i <= 256; i += 20) { Pcntr.Buf_Index[i] = 4; }
        for (i = 4; i <= 268; i += 22) { Pcntr.Buf_Index[i] = 4; }
        create_pole();
    }

    /// <summary>
    /// Fills down-left diagonals with all four colours.
    /// </summary>
    void sc01_init_level_134() {
        Pcntr.max_color = 4;
        // 41 is row 1, column 20, and each step of 20 moves one row down and one column left,
        // ending at 241 (row 11, column 10). All seventeen loops here start on different values
        // mod 20, so no cell is written twice and their order has no effect.
        for (i = 41; i <= 241; i += 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 17; i <= 157; i += 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 73; i <= 253; i += 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 9; i <= 189; i += 20) { Pcntr.Buf_Index[i] = 1; }
        for (i = 104; i <= 264; i += 20) { Pcntr.Buf_Index[i] = 2; }
        for (i = 20; i <= 220; i += 20) { Pcntr.Buf_Index[i] = 2; }
        for (i = 16; i <= 256; i += 20) { Pcntr.Buf_Index[i] = 2; }
        for (i = 52; i <= 252; i += 20) { Pcntr.Buf_Index[i] = 2; }
        for (i = 8; i <= 168; i += 20) { Pcntr.Buf_Index[i] = 2; }
        for (i = 83; i <= 263; i += 20) { Pcntr.Buf_Index[i] = 3; }
        for (i = 19; i <= 199; i += 20) { Pcntr.Buf_Index[i] = 3; }
        for (i = 115; i <= 255; i += 20) { Pcntr.Buf_Index[i] = 3; }
        for (i = 31; i <= 231; i += 20) { Pcntr.Buf_Index[i] = 3; }
        for (i = 62; i <= 262; i += 20) { Pcntr.Buf_Index[i] = 4; }
        for (i = 18; i <= 178; i += 20) { Pcntr.Buf_Index[i] = 4; }
        for (i = 94; i <= 254; i += 20) { Pcntr.Buf_Index[i] = 4; }
        for (i = 10; i <= 210; i += 20) { Pcntr.Buf_Index[i] = 4; }
        create_pole();
    }

    /// <summary>
    /// Randomises alternate cells across the whole board.
    /// </summary>
    void sc01_init_level_135() {
        Pcntr.max_color = 4;
        // Each even index from 0 to 272 gets a value from 1 to 4, border cells included. Unlike
        // level 132 there is no border clearing and no remapping, and odd cells keep their
        // previous contents.
        for (i=0; i<=272;i+=2) { Pcntr.Buf_Index[i] = Random.Range(1,5); }
        create_pole();
    }

    /// <summary>
    /// Builds mirrored step-42 patterns of four colours and finishes with code 9 cells.
    /// </summary>
    void sc01_init_level_136() {
        Pcntr.max_color = 4;
        for (i = 51; i <= 219; i += 42) { Pcntr.Buf_Index[i] = 1; }
        for (i = 31; i <= 241; i += 42) { Pcntr.Buf_Index[i] = 1; }
        for (i = 53; i <= 221; i += 42) { Pcntr.Buf_Index[i] = 1; }
        Pcntr.Buf_Index[197] = 1; Pcntr.Buf_Index[201] = 1; Pcntr.Buf_Index[113] = 1; 
        Pcntr.Buf_Index[117] = 1; Pcntr.Buf_Index[29] = 1; Pcntr.Buf_Index[33] = 1; 
        for (i = 45; i <= 213; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 25; i <= 235; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 47; i <= 215; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 52; i <= 220; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 57; i <= 225; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 37; i <= 247; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 59; i <= 227; i += 42) { Pcntr.Buf_Index[i] = 2; }
        Pcntr.Buf_Index[191] = 2; Pcntr.Buf_Index[195] = 2; Pcntr.Buf_Index[107] = 2; 
        Pcntr.Buf_Index[111] = 2; Pcntr.Buf_Index[114] = 2; Pcntr.Buf_Index[116] = 2; 
        Pcntr.Buf_Index[198] = 2; Pcntr.Buf_Index[200] = 2; Pcntr.Buf_Index[203] = 2; 
        Pcntr.Buf_Index[207] = 2; Pcntr.Buf_Index[119] = 2; Pcntr.Buf_Index[123] = 2; 
        Pcntr.Buf_Index[23] = 2; Pcntr.Buf_Index[27] = 2; Pcntr.Buf_Index[30] = 2;
        Pcntr.Buf_Index[32] = 2; Pcntr.Buf_Index[35] = 2; Pcntr.Buf_Index[39] = 2;
        for (i = 58; i <= 226; i += 42) { Pcntr.Buf_Index[i] = 3; }
        Pcntr.Buf_Index[204] = 3; Pcntr.Buf_Index[206] = 3; Pcntr.Buf_Index[120] = 3; 
        Pcntr.Buf_Index[122] = 3; Pcntr.Buf_Index[36] = 3; Pcntr.Buf_Index[38] = 3;
        for (i = 46; i <= 214; i += 42) { Pcntr.Buf_Index[i] = 4; }
        Pcntr.Buf_Index[192] = 4; Pcntr.Buf_Index[194] = 4; Pcntr.Buf_Index[108] = 4; 
        Pcntr.Buf_Index[110] = 4; Pcntr.Buf_Index[24] = 4; Pcntr.Buf_Index[26] = 4;
        // 265 to 272 is row 12, columns 13 to 20, and the next loop (146 to 251) is column 20,
        // rows 6 to 11. Together they write code 9 in an L shape at the bottom-right corner, after
        // the colours, so any colour there is replaced.
        for (i = 265; i <= 272; i += 1) { Pcntr.Buf_Index[i] = 9; } 
        for (i = 146; i <= 251; i += 21) { Pcntr.Buf_Index[i] = 9; }
        create_pole();
    }

    /// <summary>
    /// Places a colour-1 checkerboard on the top six rows and three checkered column blocks below
    /// them.
    /// </summary>
    void sc01_init_level_137() {
        Pcntr.max_color = 4;
        // Ends at 124 (row 5, column 19), so rows 0 to 5 get colour 1 on every even index.
        for (i = 0; i <= 124; i += 2) { Pcntr.Buf_Index[i] = 1; }
        // 149 is row 7, column 2, followed by rows 9 and 11. The step-42 loops for colours 2, 3
        // and 4 build column blocks 2 to 5, 8 to 12 and 15 to 18 from row 6 or 7 downward. All
        // start on different values mod 42, so none overlaps another.
        for (i = 149; i <= 233; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 129; i <= 255; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 151; i <= 235; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 131; i <= 257; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 141; i <= 267; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 163; i <= 247; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 143; i <= 269; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 165; i <= 249; i += 42) { Pcntr.Buf_Index[i] = 2; }
        for (i = 155; i <= 239; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 135; i <= 261; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 157; i <= 241; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 137; i <= 263; i += 42) { Pcntr.Buf_Index[i] = 3; }
        for (i = 159; i <= 243; i += 42) { Pcntr.Buf_Index[i] = 3; }
        // These eight cells are all odd and below 128, so they sit between the even colour-1 cells
        // and never replace one.
        Pcntr.Buf_Index[101] = 3; Pcntr.Buf_Index[87] = 3; Pcntr.Buf_Index[81] = 3; 
        Pcntr.Buf_Index[79] = 3; Pcntr.Buf_Index[67] = 3; Pcntr.Buf_Index[65] = 3; 
        Pcntr.Buf_Index[45] = 3; Pcntr.Buf_Index[59] = 3;
        for (i = 128; i <= 254; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 150; i <= 234; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 130; i <= 256; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 152; i <= 236; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 134; i <= 260; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 156; i <= 240; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 136; i <= 262; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 158; i <= 242; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 138; i <= 264; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 162; i <= 246; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 142; i <= 268; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 164; i <= 248; i += 42) { Pcntr.Buf_Index[i] = 4; }
        for (i = 144; i <= 270; i += 42) { Pcntr.Buf_Index[i] = 4; }
        create_pole();
    }
}
