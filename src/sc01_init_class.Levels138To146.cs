/*
 * Fills the shared cell buffer Pcntr.Buf_Index for one fixed level per method, using strided loops
 * and single writes, sets Pcntr.max_color to 4, and ends with a call to create_pole. Writes run
 * top to bottom, so where two writes hit the same index the later one wins, and several levels
 * write 0 after a fill to clear cells again. The loop counter i is not declared in these methods,
 * so it is class state that every loop re-seeds. Levels 141 and 146 draw from UnityEngine.Random,
 * so their layout changes on each call; the rest are fixed. Indices reach 272, so Buf_Index must
 * hold at least 273 entries, and cells a method never writes keep whatever they held on entry.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Builds level 138 from four groups of loops, one group per value 1 to 4, with single writes
    /// after each group. Each group uses steps of 22 and 20 from nearby starting indices. No write
    /// in one colour's group lands on a cell set by another colour, so the order of the groups does
    /// not change the result here.
    /// </summary>
    void sc01_init_level_138()
    {
        Pcntr.max_color = 4;

        // Only this level among these methods writes num_rassada_max; the others leave it as it
        // was.
        Pcntr.num_rassada_max = 5;

        // Step 22 from 12 to 144 writes the seven cells 12, 34, 56, 78, 100, 122 and 144.
        for(i = 0 + 12; i <= 0 + 144; i+= 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 128; i <= 0 + 260; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // Step 20 from 8 to 108 writes 8, 28, 48, 68, 88 and 108.
        for(i = 0 + 8; i <= 0 + 108; i+= 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // This run starts at 144, which the first loop already set to 1, so that cell is written
        // twice with the same value; the matching runs for the other colours start at 163, 166 and
        // 165 instead.
        for (i = 0 + 144; i <= 0 + 264; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // Single cells that the strided runs above do not reach.
        Pcntr.Buf_Index[157] = 1;
        Pcntr.Buf_Index[135] = 1;
        Pcntr.Buf_Index[137] = 1;
        Pcntr.Buf_Index[115] = 1;

        // Each colour group repeats the pattern with starts shifted by one or two, for example 11
        // instead of 12, which puts the runs of different colours side by side rather than on top
        // of each other.
        for (i = 0 + 11; i <= 0 + 143; i+= 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 129; i <= 0 + 261; i+= 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 9; i <= 0 + 109; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 163; i <= 0 + 263; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        Pcntr.Buf_Index[154] = 2;
        Pcntr.Buf_Index[199] = 2;
        Pcntr.Buf_Index[160] = 2;
        Pcntr.Buf_Index[134] = 2;
        Pcntr.Buf_Index[136] = 2;
        Pcntr.Buf_Index[138] = 2;
        Pcntr.Buf_Index[118] = 2;
        Pcntr.Buf_Index[112] = 2;
        Pcntr.Buf_Index[73] = 2;

        for (i = 0 + 14; i <= 0 + 146; i+= 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 126; i <= 0 + 258; i+= 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 6; i <= 0 + 106; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 166; i <= 0 + 266; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        Pcntr.Buf_Index[175] = 3;
        Pcntr.Buf_Index[181] = 3;
        Pcntr.Buf_Index[155] = 3;
        Pcntr.Buf_Index[159] = 3;
        Pcntr.Buf_Index[133] = 3;
        Pcntr.Buf_Index[139] = 3;
        Pcntr.Buf_Index[117] = 3;
        Pcntr.Buf_Index[113] = 3;
        Pcntr.Buf_Index[97] = 3;
        Pcntr.Buf_Index[91] = 3;

        for (i = 0 + 13; i <= 0 + 145; i+= 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 127; i <= 0 + 259; i+= 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 7; i <= 0 + 107; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 165; i <= 0 + 265; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        Pcntr.Buf_Index[220] = 4;
        Pcntr.Buf_Index[178] = 4;
        Pcntr.Buf_Index[94] = 4;
        Pcntr.Buf_Index[52] = 4;

        // Called only after every write so that it reads the finished buffer.
        this.create_pole();
    }

    /// <summary>
    /// Builds level 139 from runs in steps of 22 and 20 per value. This level does not set
    /// num_rassada_max, and cells outside the listed runs are left untouched.
    /// </summary>
    void sc01_init_level_139()
    {
        Pcntr.max_color = 4;

        // Step 22 from 139 to 249 writes 139, 161, 183, 205, 227 and 249.
        for (i = 0 + 139; i <= 0 + 249; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 157; i <= 0 + 245; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // This run ends at 133 and the run at 156 starts at 133, so the two runs meet in that one
        // cell.
        for (i = 0 + 23; i <= 0 + 133; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 27; i <= 0 + 115; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 133; i <= 0 + 233; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 157; i <= 0 + 237; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 39; i <= 0 + 139; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 35; i <= 0 + 115; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // The longest run here: step 22 from 26 to 246 writes eleven cells, 26, 48 and so on up to
        // 246.
        for (i = 0 + 26; i <= 0 + 246; i += 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 36; i <= 0 + 236; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 40; i <= 0 + 140; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 132; i <= 0 + 232; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 22; i <= 0 + 110; i += 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 140; i <= 0 + 250; i += 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        // Two single cells set to 2 that none of the loops for value 2 reach.
        Pcntr.Buf_Index[220] = 2;
        Pcntr.Buf_Index[52] = 2;

        // The runs for value 4 follow the same shape as those for 1 with starts moved by two, for
        // example 141 next to 139 and 137.
        for (i = 0 + 141; i <= 0 + 229; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 137; i <= 0 + 247; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 199; i <= 0 + 243; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 25; i <= 0 + 135; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 43; i <= 0 + 131; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }


        for (i = 0 + 131; i <= 0 + 211; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 135; i <= 0 + 235; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 199; i <= 0 + 239; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 61; i <= 0 + 141; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 37; i <= 0 + 137; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        Pcntr.Buf_Index[73] = 4;
        Pcntr.Buf_Index[53] = 4;
        Pcntr.Buf_Index[51] = 4;
        Pcntr.Buf_Index[29] = 4;
        Pcntr.Buf_Index[33] = 4;

        // Value 3 is written last, so on any index it shares with an earlier run, 3 is what
        // remains.
        for (i = 0 + 138; i <= 0 + 248; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 178; i <= 0 + 244; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 24; i <= 0 + 134; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 28; i <= 0 + 94; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 134; i <= 0 + 234; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 178; i <= 0 + 238; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 38; i <= 0 + 138; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 34; i <= 0 + 94; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        this.create_pole();
    }

    /// <summary>
    /// Builds level 140 mostly from short step-2 runs that put two values side by side on
    /// neighbouring indices, plus many single cells.
    /// </summary>
    void sc01_init_level_140()
    {
        Pcntr.max_color = 4;

        // This run sets the even cells 158 to 166 to 1, and the run for value 3 below sets the odd
        // cells 159 to 167, so the span 158 to 167 alternates 1, 3, 1, 3.
        for (i = 0 + 158; i <= 0 + 166; i+= 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 136; i <= 0 + 146; i += 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 116; i <= 0 + 124; i += 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        Pcntr.Buf_Index[266] = 1;
        Pcntr.Buf_Index[268] = 1;
        Pcntr.Buf_Index[246] = 1;
        Pcntr.Buf_Index[220] = 1;
        Pcntr.Buf_Index[200] = 1;
        Pcntr.Buf_Index[178] = 1;
        Pcntr.Buf_Index[180] = 1;
        Pcntr.Buf_Index[188] = 1;
        Pcntr.Buf_Index[104] = 1;
        Pcntr.Buf_Index[94] = 1;
        Pcntr.Buf_Index[96] = 1;
        Pcntr.Buf_Index[74] = 1;
        Pcntr.Buf_Index[52] = 1;
        Pcntr.Buf_Index[36] = 1;
        Pcntr.Buf_Index[16] = 1;
        Pcntr.Buf_Index[14] = 1;

        for (i = 0 + 159; i <= 0 + 167; i+= 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 137; i <= 0 + 145; i += 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 117; i <= 0 + 125; i += 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        Pcntr.Buf_Index[221] = 3;
        Pcntr.Buf_Index[201] = 3;
        Pcntr.Buf_Index[179] = 3;
        Pcntr.Buf_Index[181] = 3;
        Pcntr.Buf_Index[187] = 3;
        Pcntr.Buf_Index[209] = 3;
        Pcntr.Buf_Index[103] = 3;
        Pcntr.Buf_Index[265] = 3;
        Pcntr.Buf_Index[267] = 3;
        Pcntr.Buf_Index[269] = 3;
        Pcntr.Buf_Index[245] = 3;
        Pcntr.Buf_Index[247] = 3;
        Pcntr.Buf_Index[225] = 3;
        Pcntr.Buf_Index[95] = 3;
        Pcntr.Buf_Index[97] = 3;
        Pcntr.Buf_Index[83] = 3;
        Pcntr.Buf_Index[75] = 3;
        Pcntr.Buf_Index[53] = 3;
        Pcntr.Buf_Index[57] = 3;
        Pcntr.Buf_Index[35] = 3;
        Pcntr.Buf_Index[37] = 3;
        Pcntr.Buf_Index[13] = 3;
        Pcntr.Buf_Index[15] = 3;
        Pcntr.Buf_Index[17] = 3;

        // Even cells 148 to 156 take 2, while the run for value 4 covers the odd cells 147 to 157,
        // six cells, so that span starts and ends on 4.
        for (i = 0 + 148; i <= 0 + 156; i+= 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 126; i <= 0 + 134; i += 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 106; i <= 0 + 114; i += 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        Pcntr.Buf_Index[256] = 2;
        Pcntr.Buf_Index[258] = 2;
        Pcntr.Buf_Index[236] = 2;
        Pcntr.Buf_Index[168] = 2;
        Pcntr.Buf_Index[176] = 2;
        Pcntr.Buf_Index[198] = 2;
        Pcntr.Buf_Index[84] = 2;
        Pcntr.Buf_Index[92] = 2;
        Pcntr.Buf_Index[72] = 2;
        Pcntr.Buf_Index[26] = 2;
        Pcntr.Buf_Index[4] = 2;
        Pcntr.Buf_Index[6] = 2;

        // Ends at 157, one index before the 158 where the value 1 run starts.
        for (i = 0 + 147; i <= 0 + 157; i+= 2)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 127; i <= 0 + 135; i += 2)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 105; i <= 0 + 115; i += 2)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        Pcntr.Buf_Index[255] = 4;
        Pcntr.Buf_Index[257] = 4;
        Pcntr.Buf_Index[259] = 4;
        Pcntr.Buf_Index[235] = 4;
        Pcntr.Buf_Index[237] = 4;
        Pcntr.Buf_Index[215] = 4;
        Pcntr.Buf_Index[241] = 4;
        Pcntr.Buf_Index[219] = 4;
        Pcntr.Buf_Index[189] = 4;
        Pcntr.Buf_Index[197] = 4;
        Pcntr.Buf_Index[199] = 4;
        Pcntr.Buf_Index[169] = 4;
        Pcntr.Buf_Index[175] = 4;
        Pcntr.Buf_Index[177] = 4;
        Pcntr.Buf_Index[85] = 4;
        Pcntr.Buf_Index[91] = 4;
        Pcntr.Buf_Index[93] = 4;
        Pcntr.Buf_Index[63] = 4;
        Pcntr.Buf_Index[71] = 4;
        Pcntr.Buf_Index[73] = 4;
        Pcntr.Buf_Index[51] = 4;
        Pcntr.Buf_Index[47] = 4;
        Pcntr.Buf_Index[31] = 4;
        Pcntr.Buf_Index[25] = 4;
        Pcntr.Buf_Index[27] = 4;
        Pcntr.Buf_Index[3] = 4;
        Pcntr.Buf_Index[5] = 4;
        Pcntr.Buf_Index[7] = 4;

        this.create_pole();
    }

    /// <summary>
    /// Builds level 141 in two passes: mark cells, then give each marked cell a random value of 3
    /// or 4.
    /// </summary>
    void sc01_init_level_141()
    {
        Pcntr.max_color = 4;

        // Marks the 137 even cells 0, 2, up to 272 with 1; the 1 works only as a marker and is
        // replaced in the next pass.
        for (i = 0; i <= 0 + 272; i+= 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // Walks every index from 0 to 272 and recolours each cell that is non-zero at this point,
        // including any odd cell that already held a value on entry; cells holding 0 are skipped.
        for (i = 0; i <= 0 + 272; i++)
        {
            if(Pcntr.Buf_Index[i] != 0)
            {
                // Range with int bounds excludes the upper bound, so this returns 0 or 1 and each
                // marked cell becomes 3 or 4 with even odds.
                if(UnityEngine.Random.Range(0, 2) == 0)
                {
                    Pcntr.Buf_Index[i] = 3;
                }
                else
                {
                    Pcntr.Buf_Index[i] = 4;
                }
            }
        }

        this.create_pole();
    }

    /// <summary>
    /// Builds level 142 by cycling the values 1 to 4 over the indices, clearing strided columns and
    /// whole runs to 0, then placing value 9 on fifteen cells.
    /// </summary>
    void sc01_init_level_142()
    {
        Pcntr.max_color = 4;

        // Together the four step-4 loops map index mod 4 of 0, 1, 2 and 3 to values 1, 2, 3 and 4.
        // Their upper bounds are not all reached exactly: the last indices written are 268, 269,
        // 270 and 267, and 271 and 272 get no value. All of these lie in the run 252 to 272 that
        // is zeroed later, so the result does not depend on those bounds.
        for (i = 0 + 0; i <= 0 + 270; i += 4)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for(i = 0 + 1; i <= 0 + 271; i+= 4)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 2; i <= 0 + 272; i += 4)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0 + 3; i <= 0 + 269; i += 4)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        // Step 21 from 0 writes 0 to 0, 21, 42 and so on up to 252; the loops from 1, 20 and 19 do
        // the same on the neighbouring strides.
        for (i = 0; i <= 0 + 252; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 1; i <= 0 + 253; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 20; i <= 0 + 272; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 19; i <= 0 + 271; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // These four runs of 21 consecutive indices, 252 to 272, 231 to 251, 0 to 20 and 21 to 41,
        // clear the first and last 42 indices.
        for (i = 0 + 252; i <= 0 + 272; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 231; i <= 0 + 251; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 0; i <= 0 + 20; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 21; i <= 0 + 41; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // These writes come after all the clearing, so each of these cells ends as 9, a value
        // outside the 1 to 4 range of the fills and above max_color.
        Pcntr.Buf_Index[217] = 9;
        Pcntr.Buf_Index[221] = 9;
        Pcntr.Buf_Index[203] = 9;
        Pcntr.Buf_Index[197] = 9;
        Pcntr.Buf_Index[172] = 9;
        Pcntr.Buf_Index[157] = 9;
        Pcntr.Buf_Index[161] = 9;
        Pcntr.Buf_Index[142] = 9;
        Pcntr.Buf_Index[108] = 9;
        Pcntr.Buf_Index[112] = 9;
        Pcntr.Buf_Index[99] = 9;
        Pcntr.Buf_Index[96] = 9;
        Pcntr.Buf_Index[94] = 9;
        Pcntr.Buf_Index[67] = 9;
        Pcntr.Buf_Index[58] = 9;

        this.create_pole();
    }

    /// <summary>
    /// Builds level 143 by alternating 2 and 3, clearing strided columns, runs and single cells to
    /// 0, then writing 1 and 4 on step-42 strides. Those later strides land partly on cells that
    /// were just cleared.
    /// </summary>
    void sc01_init_level_143()
    {
        Pcntr.max_color = 4;

        // Odd indices take 2 and even ones take 3, so after both loops neighbouring cells always
        // differ.
        for (i = 0 + 1; i <= 0 + 271; i+= 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 0 + 0; i <= 0 + 272; i+= 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 0; i <= 0 + 252; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 20; i <= 0 + 272; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 252; i <= 0 + 272; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 0; i <= 0 + 20; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Step 21 from 28 to 238 clears 28, 49, 70, 91, 112, 133, 154, 175, 196, 217 and 238.
        for (i = 0 + 28; i <= 0 + 238; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Puts back the value 2 that the loop just above cleared at 133. It must come after that
        // loop, or the loop would clear it again; no later write in this method touches 133.
        Pcntr.Buf_Index[133] = 2;

        for (i = 0 + 29; i <= 0 + 92; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 30; i <= 0 + 72; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 176; i <= 0 + 239; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 198; i <= 0 + 240; i += 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        Pcntr.Buf_Index[220] = 0;
        Pcntr.Buf_Index[241] = 0;
        Pcntr.Buf_Index[242] = 0;
        Pcntr.Buf_Index[31] = 0;
        Pcntr.Buf_Index[32] = 0;
        Pcntr.Buf_Index[52] = 0;

        // Each step-42 run writes one cell in every second stride of 21, for example 21, 63, 105,
        // 147, 189 and 231. These writes come after the clearing, so they fill some cleared cells
        // again.
        for (i = 0 + 21; i <= 0 + 231; i+= 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 1; i <= 0 + 253; i+= 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 23; i <= 0 + 233; i += 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 3; i <= 0 + 255; i += 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 25; i <= 0 + 235; i += 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 5; i <= 0 + 257; i += 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 27; i <= 0 + 237; i += 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 22; i <= 0 + 232; i+= 42)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        // Index 0 was set to 3, cleared twice, and ends as 4 here; 252, also cleared, is set the
        // same way.
        for (i = 0 + 0; i <= 0 + 252; i+= 42)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 24; i <= 0 + 234; i+= 42)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 2; i <= 0 + 254; i+= 42)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 26; i <= 0 + 236; i += 42)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 4; i <= 0 + 256; i += 42)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        for (i = 0 + 6; i <= 0 + 258; i += 42)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        this.create_pole();
    }

    /// <summary>
    /// Builds level 144 only from single writes, 32 cells for each value. Values 1 and 3 fall only
    /// on odd indices and 2 and 4 only on even ones, and no index is listed twice, so the order of
    /// these writes does not affect the result.
    /// </summary>
    void sc01_init_level_144()
    {
        Pcntr.max_color = 4;

        Pcntr.Buf_Index[259] = 1;
        Pcntr.Buf_Index[267] = 1;
        Pcntr.Buf_Index[211] = 1;
        Pcntr.Buf_Index[213] = 1;
        Pcntr.Buf_Index[215] = 1;
        Pcntr.Buf_Index[219] = 1;
        Pcntr.Buf_Index[221] = 1;
        Pcntr.Buf_Index[223] = 1;
        Pcntr.Buf_Index[227] = 1;
        Pcntr.Buf_Index[229] = 1;
        Pcntr.Buf_Index[175] = 1;
        Pcntr.Buf_Index[183] = 1;
        Pcntr.Buf_Index[127] = 1;
        Pcntr.Buf_Index[129] = 1;
        Pcntr.Buf_Index[131] = 1;
        Pcntr.Buf_Index[135] = 1;
        Pcntr.Buf_Index[137] = 1;
        Pcntr.Buf_Index[139] = 1;
        Pcntr.Buf_Index[143] = 1;
        Pcntr.Buf_Index[145] = 1;
        Pcntr.Buf_Index[91] = 1;
        Pcntr.Buf_Index[99] = 1;
        Pcntr.Buf_Index[43] = 1;
        Pcntr.Buf_Index[45] = 1;
        Pcntr.Buf_Index[47] = 1;
        Pcntr.Buf_Index[51] = 1;
        Pcntr.Buf_Index[53] = 1;
        Pcntr.Buf_Index[55] = 1;
        Pcntr.Buf_Index[59] = 1;
        Pcntr.Buf_Index[61] = 1;
        Pcntr.Buf_Index[15] = 1;
        Pcntr.Buf_Index[7] = 1;

        Pcntr.Buf_Index[258] = 2;
        Pcntr.Buf_Index[266] = 2;
        Pcntr.Buf_Index[234] = 2;
        Pcntr.Buf_Index[242] = 2;
        Pcntr.Buf_Index[250] = 2;
        Pcntr.Buf_Index[202] = 2;
        Pcntr.Buf_Index[204] = 2;
        Pcntr.Buf_Index[206] = 2;
        Pcntr.Buf_Index[198] = 2;
        Pcntr.Buf_Index[196] = 2;
        Pcntr.Buf_Index[194] = 2;
        Pcntr.Buf_Index[190] = 2;
        Pcntr.Buf_Index[166] = 2;
        Pcntr.Buf_Index[158] = 2;
        Pcntr.Buf_Index[150] = 2;
        Pcntr.Buf_Index[106] = 2;
        Pcntr.Buf_Index[110] = 2;
        Pcntr.Buf_Index[112] = 2;
        Pcntr.Buf_Index[114] = 2;
        Pcntr.Buf_Index[118] = 2;
        Pcntr.Buf_Index[120] = 2;
        Pcntr.Buf_Index[122] = 2;
        Pcntr.Buf_Index[66] = 2;
        Pcntr.Buf_Index[74] = 2;
        Pcntr.Buf_Index[82] = 2;
        Pcntr.Buf_Index[22] = 2;
        Pcntr.Buf_Index[26] = 2;
        Pcntr.Buf_Index[28] = 2;
        Pcntr.Buf_Index[30] = 2;
        Pcntr.Buf_Index[34] = 2;
        Pcntr.Buf_Index[36] = 2;
        Pcntr.Buf_Index[38] = 2;

        Pcntr.Buf_Index[257] = 3;
        Pcntr.Buf_Index[265] = 3;
        Pcntr.Buf_Index[233] = 3;
        Pcntr.Buf_Index[241] = 3;
        Pcntr.Buf_Index[249] = 3;
        Pcntr.Buf_Index[217] = 3;
        Pcntr.Buf_Index[225] = 3;
        Pcntr.Buf_Index[169] = 3;
        Pcntr.Buf_Index[171] = 3;
        Pcntr.Buf_Index[173] = 3;
        Pcntr.Buf_Index[177] = 3;
        Pcntr.Buf_Index[179] = 3;
        Pcntr.Buf_Index[181] = 3;
        Pcntr.Buf_Index[185] = 3;
        Pcntr.Buf_Index[187] = 3;
        Pcntr.Buf_Index[133] = 3;
        Pcntr.Buf_Index[141] = 3;
        Pcntr.Buf_Index[101] = 3;
        Pcntr.Buf_Index[103] = 3;
        Pcntr.Buf_Index[97] = 3;
        Pcntr.Buf_Index[95] = 3;
        Pcntr.Buf_Index[93] = 3;
        Pcntr.Buf_Index[89] = 3;
        Pcntr.Buf_Index[87] = 3;
        Pcntr.Buf_Index[85] = 3;
        Pcntr.Buf_Index[57] = 3;
        Pcntr.Buf_Index[49] = 3;
        Pcntr.Buf_Index[33] = 3;
        Pcntr.Buf_Index[25] = 3;
        Pcntr.Buf_Index[17] = 3;
        Pcntr.Buf_Index[9] = 3;
        Pcntr.Buf_Index[1] = 3;

        Pcntr.Buf_Index[232] = 4;
        Pcntr.Buf_Index[236] = 4;
        Pcntr.Buf_Index[238] = 4;
        Pcntr.Buf_Index[240] = 4;
        Pcntr.Buf_Index[244] = 4;
        Pcntr.Buf_Index[246] = 4;
        Pcntr.Buf_Index[248] = 4;
        Pcntr.Buf_Index[192] = 4;
        Pcntr.Buf_Index[200] = 4;
        Pcntr.Buf_Index[208] = 4;
        Pcntr.Buf_Index[148] = 4;
        Pcntr.Buf_Index[152] = 4;
        Pcntr.Buf_Index[154] = 4;
        Pcntr.Buf_Index[156] = 4;
        Pcntr.Buf_Index[160] = 4;
        Pcntr.Buf_Index[162] = 4;
        Pcntr.Buf_Index[164] = 4;
        Pcntr.Buf_Index[108] = 4;
        Pcntr.Buf_Index[116] = 4;
        Pcntr.Buf_Index[124] = 4;
        Pcntr.Buf_Index[64] = 4;
        Pcntr.Buf_Index[68] = 4;
        Pcntr.Buf_Index[70] = 4;
        Pcntr.Buf_Index[72] = 4;
        Pcntr.Buf_Index[76] = 4;
        Pcntr.Buf_Index[78] = 4;
        Pcntr.Buf_Index[80] = 4;
        Pcntr.Buf_Index[24] = 4;
        Pcntr.Buf_Index[32] = 4;
        Pcntr.Buf_Index[40] = 4;
        Pcntr.Buf_Index[16] = 4;
        Pcntr.Buf_Index[8] = 4;

        this.create_pole();
    }

    /// <summary>
    /// Builds level 145 by alternating 1 on odd and 4 on even indices over 0 to 272, then clearing
    /// many cells to 0 with step-21 strides, two short runs and single writes.
    /// </summary>
    void sc01_init_level_145()
    {
        Pcntr.max_color = 4;

        for (i = 0 + 1; i <= 0 + 271; i+= 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 0 + 0; i <= 0 + 272; i+= 2)
        {
            Pcntr.Buf_Index[i] = 4;
        }

        // Step 21 from 0 and from 20 clears the two strides 0, 21, up to 252 and 20, 41, up to
        // 272.
        for (i = 0; i <= 0 + 252; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 20; i <= 0 + 272; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Short strides clear only a few cells each: 190 to 253 gives 190, 211, 232 and 253, and 1
        // to 64 gives 1, 22, 43 and 64.
        for (i = 0 + 190; i <= 0 + 253; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 1; i <= 0 + 64; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 197; i <= 0 + 260; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 8; i <= 0 + 71; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // The longest clearing stride here: 51, 72, 93, 114, 135, 156, 177, 198 and 219.
        for (i = 0 + 51; i <= 0 + 219; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 53; i <= 0 + 221; i += 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 12; i <= 0 + 75; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 201; i <= 0 + 243; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 19; i <= 0 + 82; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 208; i <= 0 + 250; i+= 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Clears the seven consecutive cells 259 to 265, and the next loop clears 7 to 13.
        for (i = 0 + 259; i <= 0 + 265; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        for (i = 0 + 7; i <= 0 + 13; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        // Single cells cleared after the loops; clearing a cell that is already 0 has no effect,
        // so their order with the loops does not matter.
        Pcntr.Buf_Index[244] = 0;
        Pcntr.Buf_Index[238] = 0;
        Pcntr.Buf_Index[233] = 0;
        Pcntr.Buf_Index[249] = 0;
        Pcntr.Buf_Index[254] = 0;
        Pcntr.Buf_Index[270] = 0;
        Pcntr.Buf_Index[271] = 0;
        Pcntr.Buf_Index[28] = 0;
        Pcntr.Buf_Index[34] = 0;
        Pcntr.Buf_Index[39] = 0;
        Pcntr.Buf_Index[23] = 0;
        Pcntr.Buf_Index[18] = 0;
        Pcntr.Buf_Index[2] = 0;

        this.create_pole();
    }

    /// <summary>
    /// Builds level 146 by giving each even index from 0 to 272 a random value; odd indices keep
    /// what they held on entry.
    /// </summary>
    void sc01_init_level_146()
    {
        Pcntr.max_color = 4;

        for (i = 0 + 0; i <= 0 + 272; i+= 2)
        {
            // Range(1, 5) excludes 5, so each even cell gets 1, 2, 3 or 4, matching max_color;
            // nothing stops neighbouring even cells from drawing the same value.
            Pcntr.Buf_Index[i] = UnityEngine.Random.Range(1, 1 + 4);
        }            

        this.create_pole();
    }
}
