/*
 * Writes colour codes into the shared cell buffer Pcntr.Buf_Index for five levels. Every method
 * first sets Pcntr.max_color to 7 and calls create_pole only at the end, once its cells are
 * written. Levels 186 and 188 set fixed cells one at a time, and level 190 writes diagonal runs
 * with loops that step by 22. Levels 187 and 189 pick colours with Random.Range and then clear
 * edge cells with loops that step by 21 or 1. The code treats zero as a cell with no colour, and
 * codes 1 to 7 as colours.
 */
using UnityEngine;
using TexturePacker_Loader;

public partial class sc01_init_class : MonoBehaviour
{
    void sc01_init_level_186()
    {
        // Colour codes in this layout run from 1 to 7, which matches this maximum.
        Pcntr.max_color = 7;

        // Each colour-1 cell in this group appears again 126 indexes earlier (213 - 126 = 87, 191
        // - 126 = 65), which is six rows of 21. Colours 2 and 3 use the same shift, for example
        // 226 - 126 = 100.
        Pcntr.Buf_Index[213] = 1;
        Pcntr.Buf_Index[191] = 1;
        Pcntr.Buf_Index[193] = 1;
        Pcntr.Buf_Index[171] = 1;

        Pcntr.Buf_Index[87] = 1;
        Pcntr.Buf_Index[65] = 1;
        Pcntr.Buf_Index[67] = 1;
        Pcntr.Buf_Index[45] = 1;

        Pcntr.Buf_Index[226] = 2;
        Pcntr.Buf_Index[228] = 2;
        Pcntr.Buf_Index[206] = 2;
        Pcntr.Buf_Index[184] = 2;
        Pcntr.Buf_Index[186] = 2;

        Pcntr.Buf_Index[100] = 2;
        Pcntr.Buf_Index[102] = 2;
        Pcntr.Buf_Index[80] = 2;
        Pcntr.Buf_Index[58] = 2;
        Pcntr.Buf_Index[60] = 2;


        Pcntr.Buf_Index[212] = 3;
        Pcntr.Buf_Index[214] = 3;
        Pcntr.Buf_Index[192] = 3;
        Pcntr.Buf_Index[170] = 3;
        Pcntr.Buf_Index[172] = 3;

        Pcntr.Buf_Index[86] = 3;
        Pcntr.Buf_Index[88] = 3;
        Pcntr.Buf_Index[66] = 3;
        Pcntr.Buf_Index[44] = 3;
        Pcntr.Buf_Index[46] = 3;


        Pcntr.Buf_Index[220] = 4;
        Pcntr.Buf_Index[198] = 4;
        Pcntr.Buf_Index[200] = 4;
        Pcntr.Buf_Index[178] = 4;

        // In this middle band, colour 4 and colour 5 cells come in pairs eight apart, such as 153
        // and 161, 131 and 139, and 152 and 160.
        Pcntr.Buf_Index[153] = 4;
        Pcntr.Buf_Index[161] = 4;

        Pcntr.Buf_Index[131] = 4;
        Pcntr.Buf_Index[133] = 4;
        Pcntr.Buf_Index[139] = 4;
        Pcntr.Buf_Index[141] = 4;

        Pcntr.Buf_Index[119] = 4;
        Pcntr.Buf_Index[111] = 4;


        Pcntr.Buf_Index[152] = 5;
        Pcntr.Buf_Index[154] = 5;
        Pcntr.Buf_Index[160] = 5;
        Pcntr.Buf_Index[162] = 5;

        Pcntr.Buf_Index[132] = 5;
        Pcntr.Buf_Index[140] = 5;

        Pcntr.Buf_Index[120] = 5;
        Pcntr.Buf_Index[118] = 5;
        Pcntr.Buf_Index[112] = 5;
        Pcntr.Buf_Index[110] = 5;


        Pcntr.Buf_Index[227] = 6;
        Pcntr.Buf_Index[205] = 6;
        Pcntr.Buf_Index[207] = 6;
        Pcntr.Buf_Index[185] = 6;

        Pcntr.Buf_Index[101] = 6;
        Pcntr.Buf_Index[94] = 6;

        Pcntr.Buf_Index[72] = 6;
        Pcntr.Buf_Index[74] = 6;
        Pcntr.Buf_Index[79] = 6;
        Pcntr.Buf_Index[81] = 6;

        Pcntr.Buf_Index[52] = 6;
        Pcntr.Buf_Index[59] = 6;


        Pcntr.Buf_Index[197] = 7;
        Pcntr.Buf_Index[199] = 7;
        Pcntr.Buf_Index[201] = 7;
        Pcntr.Buf_Index[157] = 7;

        Pcntr.Buf_Index[115] = 7;
        Pcntr.Buf_Index[71] = 7;
        Pcntr.Buf_Index[73] = 7;
        Pcntr.Buf_Index[75] = 7;


        // create_pole is called only after every cell of the layout has been written.
        create_pole();
    }
    void sc01_init_level_187()
    {
        Pcntr.max_color = 7;

        // Marks every even index from 22 to 250 with 1. The 1 only flags the cell, and the last
        // loop replaces it with a random colour.
        for (i = 22; i <= 250; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // Stepping by 21 from 0 clears 0, 21, 42 ... 252, which is the left edge when the buffer
        // is read as rows of 21. Even cells on that edge, such as 42, were marked above and lose
        // their mark here.
        for (i = 0; i <= 252; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // This does the same for the right edge, 20, 41, 62 ... 272, so 62 and 104 are unmarked.
        for (i = 20; i <= 272; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Clears the last 21 indexes, the bottom row. The next loop clears the first 21 indexes,
        // the top row.
        for (i = 252; i <= 272; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0; i <= 20; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Only nonzero cells get a colour, so the marking must come before this loop. The integer
        // Random.Range excludes its upper bound, so (1, 8) gives 1 to 7.
        for (i = 0; i <= 272; i++)
        {
            if (Pcntr.Buf_Index[i] != 0)
            {
                Pcntr.Buf_Index[i] = Random.Range(1, 8);
            }
        }
        create_pole();
    }
    void sc01_init_level_188()
    {
        Pcntr.max_color = 7;

        // This is a fixed layout with no loops or randomness. Each colour gets 12 or 13
        // hand-placed cells.
        Pcntr.Buf_Index[218] = 1;
        Pcntr.Buf_Index[223] = 1;
        Pcntr.Buf_Index[228] = 1;
        Pcntr.Buf_Index[193] = 1;

        Pcntr.Buf_Index[149] = 1;
        Pcntr.Buf_Index[132] = 1;
        Pcntr.Buf_Index[115] = 1;
        Pcntr.Buf_Index[121] = 1;
        Pcntr.Buf_Index[96] = 1;
        Pcntr.Buf_Index[98] = 1;
        Pcntr.Buf_Index[81] = 1;
        Pcntr.Buf_Index[71] = 1;
        Pcntr.Buf_Index[46] = 1;


        Pcntr.Buf_Index[214] = 2;
        Pcntr.Buf_Index[219] = 2;
        Pcntr.Buf_Index[224] = 2;
        Pcntr.Buf_Index[207] = 2;

        Pcntr.Buf_Index[128] = 2;
        Pcntr.Buf_Index[142] = 2;
        Pcntr.Buf_Index[111] = 2;
        Pcntr.Buf_Index[117] = 2;
        Pcntr.Buf_Index[92] = 2;
        Pcntr.Buf_Index[94] = 2;
        Pcntr.Buf_Index[67] = 2;
        Pcntr.Buf_Index[77] = 2;
        Pcntr.Buf_Index[60] = 2;


        Pcntr.Buf_Index[222] = 3;
        Pcntr.Buf_Index[227] = 3;
        Pcntr.Buf_Index[197] = 3;
        Pcntr.Buf_Index[170] = 3;
        Pcntr.Buf_Index[172] = 3;

        Pcntr.Buf_Index[153] = 3;
        Pcntr.Buf_Index[136] = 3;
        Pcntr.Buf_Index[119] = 3;
        Pcntr.Buf_Index[100] = 3;
        Pcntr.Buf_Index[102] = 3;
        Pcntr.Buf_Index[75] = 3;
        Pcntr.Buf_Index[50] = 3;
        Pcntr.Buf_Index[45] = 3;


        Pcntr.Buf_Index[226] = 4;
        Pcntr.Buf_Index[201] = 4;
        Pcntr.Buf_Index[191] = 4;
        Pcntr.Buf_Index[174] = 4;
        Pcntr.Buf_Index[176] = 4;

        Pcntr.Buf_Index[151] = 4;
        Pcntr.Buf_Index[157] = 4;
        Pcntr.Buf_Index[140] = 4;
        Pcntr.Buf_Index[123] = 4;
        Pcntr.Buf_Index[79] = 4;
        Pcntr.Buf_Index[54] = 4;
        Pcntr.Buf_Index[49] = 4;
        Pcntr.Buf_Index[44] = 4;


        Pcntr.Buf_Index[215] = 5;
        Pcntr.Buf_Index[220] = 5;
        Pcntr.Buf_Index[203] = 5;
        Pcntr.Buf_Index[186] = 5;

        Pcntr.Buf_Index[163] = 5;
        Pcntr.Buf_Index[138] = 5;
        Pcntr.Buf_Index[113] = 5;
        Pcntr.Buf_Index[107] = 5;
        Pcntr.Buf_Index[88] = 5;
        Pcntr.Buf_Index[90] = 5;
        Pcntr.Buf_Index[73] = 5;
        Pcntr.Buf_Index[56] = 5;


        Pcntr.Buf_Index[212] = 6;
        Pcntr.Buf_Index[205] = 6;
        Pcntr.Buf_Index[195] = 6;
        Pcntr.Buf_Index[180] = 6;
        Pcntr.Buf_Index[178] = 6;

        Pcntr.Buf_Index[155] = 6;
        Pcntr.Buf_Index[161] = 6;
        Pcntr.Buf_Index[130] = 6;
        Pcntr.Buf_Index[144] = 6;
        Pcntr.Buf_Index[65] = 6;
        Pcntr.Buf_Index[48] = 6;
        Pcntr.Buf_Index[53] = 6;
        Pcntr.Buf_Index[58] = 6;


        Pcntr.Buf_Index[216] = 7;
        Pcntr.Buf_Index[199] = 7;
        Pcntr.Buf_Index[182] = 7;
        Pcntr.Buf_Index[184] = 7;

        Pcntr.Buf_Index[159] = 7;
        Pcntr.Buf_Index[165] = 7;
        Pcntr.Buf_Index[134] = 7;
        Pcntr.Buf_Index[109] = 7;
        Pcntr.Buf_Index[86] = 7;
        Pcntr.Buf_Index[69] = 7;
        Pcntr.Buf_Index[52] = 7;
        Pcntr.Buf_Index[57] = 7;

        create_pole();
    }
    void sc01_init_level_189()
    {
        Pcntr.max_color = 7;

        // Unlike level 187, colours are written directly to every even index from 44 to 228. The
        // clearing loops below must therefore run after this one so they can overwrite edge cells.
        for (i = 44; i <= 228; i = i + 2)
        {
            Pcntr.Buf_Index[i] = Random.Range(1, 8);
        }

        // These stride-21 loops clear two columns on each side: 0, 21 ... and 1, 22 ... on the
        // left, and 20, 41 ... and 19, 40 ... on the right. For example, 84 and 64 are even and
        // get coloured above, then are cleared here.
        for (i = 0; i <= 252; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 1; i <= 253; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 20; i <= 272; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 19; i <= 271; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Clears two rows at the bottom (231 to 272) here and in the next loop, then two rows at
        // the top (0 to 41).
        for (i = 252; i <= 272; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 231; i <= 251; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0; i <= 20; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 21; i <= 41; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        create_pole();
    }
    void sc01_init_level_190()
    {
        Pcntr.max_color = 7;
        // Of these five levels, only this one sets num_rassada_max.
        Pcntr.num_rassada_max = 1;

        // A step of 22 is one more than the row stride of 21, so each run moves to the next row
        // and one column over. Starting at 66 gives 66, 88, 110 ... 220, which is 8 cells of
        // colour 1.
        for (i = 66; i <= 220; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 29; i <= 249; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 36; i <= 124; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        // 213 and 235 are 22 apart, the same diagonal step, placed as two single cells.
        Pcntr.Buf_Index[213] = 1;
        Pcntr.Buf_Index[235] = 1;


        for (i = 106; i <= 216; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 25; i <= 223; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 54; i <= 186; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }


        for (i = 86; i <= 218; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 27; i <= 247; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 34; i <= 166; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        Pcntr.Buf_Index[233] = 3;


        for (i = 127; i <= 215; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 46; i <= 222; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 53; i <= 185; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }


        for (i = 85; i <= 217; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 26; i <= 246; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 33; i <= 165; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        Pcntr.Buf_Index[232] = 5;


        // Colour 6 gets four diagonal runs, while every other colour gets three runs, some with
        // extra single cells.
        for (i = 148; i <= 236; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 45; i <= 221; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 52; i <= 250; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 37; i <= 103; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 6;
        }


        for (i = 65; i <= 219; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 7;
        }
        for (i = 28; i <= 248; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 7;
        }
        for (i = 35; i <= 145; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 7;
        }
        // Like 213 and 235 for colour 1, these two colour-7 cells are 22 apart.
        Pcntr.Buf_Index[212] = 7;
        Pcntr.Buf_Index[234] = 7;

        // create_pole runs after all seven colours have been written.
        create_pole();
    }
    /// <summary>
    /// The body is empty, so this method does no per-frame work.
    /// </summary>
    void Update()
    {

    }
}
