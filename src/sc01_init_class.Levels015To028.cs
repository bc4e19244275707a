/*
 * Fills the cell buffer Pcntr.Buf_Index for a series of two-colour starting layouts, one method
 * per layout. Each method sets Pcntr.max_color to 2, writes values straight into indices 0 to 272
 * with counted loops and single assignments, and calls create_pole last. The values 1 and 2 are
 * the colours, since the random layout draws only from that range; 0 and 9 are the other two
 * markings. Writes run in order and later ones win, so several layouts paint a wide alternating
 * fill first and then overwrite cells with 0 or 9. The loop counter i is a class member rather
 * than a local, so every method reuses and leaves behind the same variable.
 */
using UnityEngine;

public partial class sc01_init_class : MonoBehaviour
{
    /// <summary>
    /// Builds the layout from paired runs. Each colour-1 loop over even indices has a colour-2 loop
    /// over the odd indices around it, so once both are applied a span such as 242..250 reads
    /// 1,2,1,2,...,1. Cells stepping by 22 then get marker 9; none of those cells was given a
    /// colour above, so no colour is overwritten.
    /// </summary>
    void sc01_init_level_15()
    {
        //Ocean 

        Pcntr.max_color = 2;

        // Each loop in this group steps by 2, so it hits every other index; 242..250 sets five
        // cells (242, 244, 246, 248, 250) to colour 1.
        for (i = 242; i <= 250; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 222; i <= 228; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 200; i <= 208; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 154; i <= 160; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 134; i <= 138; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 112; i <= 118; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 64; i <= 72; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 44; i <= 50; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 22; i <= 30; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        // These lone cells lie off the even-stepped runs above, so they are set one by one; 233
        // and 235 alternate with 232 and 234, which get colour 2 further down.
        Pcntr.Buf_Index[233] = 1;
        Pcntr.Buf_Index[235] = 1;
        Pcntr.Buf_Index[211] = 1;
        Pcntr.Buf_Index[213] = 1;
        Pcntr.Buf_Index[191] = 1;
        Pcntr.Buf_Index[169] = 1;
        Pcntr.Buf_Index[103] = 1;
        Pcntr.Buf_Index[81] = 1;
        Pcntr.Buf_Index[61] = 1;
        Pcntr.Buf_Index[59] = 1;
        Pcntr.Buf_Index[39] = 1;
        Pcntr.Buf_Index[37] = 1;
        // Each colour-2 loop covers the odd indices beside a colour-1 loop. Which range is wider
        // decides the ends: 243..249 sits inside 242..250, so that run starts and ends on colour
        // 1, while 221..229 wraps 222..228, so that run starts and ends on colour 2.
        for (i = 243; i <= 249; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 221; i <= 229; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 201; i <= 207; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 155; i <= 159; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 133; i <= 139; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 113; i <= 117; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 65; i <= 71; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 43; i <= 51; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 23; i <= 29; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        Pcntr.Buf_Index[232] = 2;
        Pcntr.Buf_Index[234] = 2;
        Pcntr.Buf_Index[212] = 2;
        Pcntr.Buf_Index[190] = 2;
        Pcntr.Buf_Index[82] = 2;
        Pcntr.Buf_Index[60] = 2;
        Pcntr.Buf_Index[40] = 2;
        Pcntr.Buf_Index[38] = 2;
        // Steps of 22 give 129, 151, 173, ..., 261 here and 128, 150, ..., 260 in the next loop,
        // seven cells each. The loops from 11 and 12 add 11, 33, ..., 143 and 12, 34, ..., 144.
        // Together with the four single cells below they form two paired bands of marker 9.
        for (i = 129; i <= 261; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        for (i = 128; i <= 260; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        for (i = 11; i <= 143; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        for (i = 12; i <= 144; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        Pcntr.Buf_Index[126] = 9;
        Pcntr.Buf_Index[127] = 9;
        Pcntr.Buf_Index[145] = 9;
        Pcntr.Buf_Index[146] = 9;
        // create_pole runs only after every write to the buffer and to max_color, so it sees the
        // finished layout.
        create_pole();
    }
    /// <summary>
    /// Uses steps of 20 instead of 2. The colour-1 loops start at 20, 62, 104, 146, 188 and 230,
    /// and each colour-2 loop starts 21 later (41, 83, ..., 251), so the two colours interleave in
    /// slanted bands. For example, the loop from 20 visits 20, 40, ..., 260, thirteen cells. No
    /// index in this method is written twice, so the order of the loops does not change the result.
    /// </summary>
    void sc01_init_level_16()
    {
        //Swamp2 
        Pcntr.max_color = 2;

        for (i = 20; i <= 260; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 62; i <= 262; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 104; i <= 264; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 146; i <= 266; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 188; i <= 268; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 230; i <= 270; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 135; i <= 215; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 113; i <= 193; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 91; i <= 171; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 69; i <= 149; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 47; i <= 127; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 41; i <= 261; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 83; i <= 263; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 125; i <= 265; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 167; i <= 267; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 209; i <= 269; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 251; i <= 271; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 136; i <= 236; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 114; i <= 214; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 92; i <= 192; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 70; i <= 170; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 48; i <= 148; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 26; i <= 126; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        // 272 lies beyond every loop bound in this method (the highest cell reached is 271), so it
        // is set on its own.
        Pcntr.Buf_Index[272] = 1;
        create_pole();
    }
    /// <summary>
    /// Six pairs of loops, spaced 42 apart (231, 189, 147, 105, 63, 21), each paint an alternating
    /// run of 21 indices. Odd indices get colour 1 and the even ones between them colour 2, so
    /// every run starts and ends on colour 1; for example 231..251 holds eleven 1s and ten 2s.
    /// </summary>
    void sc01_init_level_17()
    {
        //Cobweb 
        Pcntr.max_color = 2;

        for (i = 231; i <= 251; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 189; i <= 209; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 147; i <= 167; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 105; i <= 125; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 63; i <= 83; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 21; i <= 41; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 232; i <= 250; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 190; i <= 208; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 148; i <= 166; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 106; i <= 124; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 64; i <= 82; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 22; i <= 40; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        create_pole();
    }
    /// <summary>
    /// Every loop steps by 42 and writes seven cells, from 0, 42, ..., 252 up to 20, 62, ..., 272.
    /// Loops starting at the even offsets 0 to 8 give colour 2 and those at 10 to 20 give colour 1.
    /// All other indices are left as they were on entry.
    /// </summary>
    void sc01_init_level_18()
    {
        //Ganden 
        Pcntr.max_color = 2;
        for (i = 0; i <= 252; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        for (i = 2; i <= 254; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 4; i <= 256; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 6; i <= 258; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 8; i <= 260; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        // This is the only odd start in this layout; it adds six colour-2 cells, 31, 73, 115, 157,
        // 199, 241, which sit between the colour-2 groups of neighbouring rows of 42.
        for (i = 31; i <= 241; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 10; i <= 262; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 12; i <= 264; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 14; i <= 266; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 16; i <= 268; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 18; i <= 270; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 20; i <= 272; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        create_pole();
    }
    /// <summary>
    /// Paints from broad to narrow. First every index from 22 to 250 alternates, odd to 1 and even
    /// to 2. Then the step-21 loops, the span 252..272 and the single cells below set 0 and carve
    /// holes in that fill; for instance 42 is set to 2 by the even loop and then to 0 by the loop
    /// stepping 21 from 0.
    /// </summary>
    void sc01_init_level_19()
    {
        //dzongkha 
        Pcntr.max_color = 2;
        // Starting at 23 and 22 keeps indices 0 to 21 out of the fill, and stopping at 249 and 250
        // leaves 251 out of it.
        for (i = 23; i <= 249; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 22; i <= 250; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        // Steps of 21 give 0, 21, 42, ..., 252 here and 20, 41, ..., 272 in the next loop,
        // thirteen cells each. They run after the fill, so they overwrite it.
        for (i = 0; i <= 252; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 20; i <= 272; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 252; i <= 272; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // The single zeroes come mostly in groups of three consecutive indices (219..221,
        // 200..202, ...), plus the lone cells 241 and 31. Their order among themselves does not
        // matter, since all of them write 0.
        Pcntr.Buf_Index[241] = 0;
        Pcntr.Buf_Index[219] = 0;
        Pcntr.Buf_Index[220] = 0;
        Pcntr.Buf_Index[221] = 0;
        Pcntr.Buf_Index[200] = 0;
        Pcntr.Buf_Index[201] = 0;
        Pcntr.Buf_Index[202] = 0;
        Pcntr.Buf_Index[196] = 0;
        Pcntr.Buf_Index[197] = 0;
        Pcntr.Buf_Index[198] = 0;
        Pcntr.Buf_Index[173] = 0;
        Pcntr.Buf_Index[174] = 0;
        Pcntr.Buf_Index[175] = 0;
        Pcntr.Buf_Index[181] = 0;
        Pcntr.Buf_Index[182] = 0;
        Pcntr.Buf_Index[183] = 0;
        Pcntr.Buf_Index[150] = 0;
        Pcntr.Buf_Index[151] = 0;
        Pcntr.Buf_Index[152] = 0;
        Pcntr.Buf_Index[162] = 0;
        Pcntr.Buf_Index[163] = 0;
        Pcntr.Buf_Index[164] = 0;
        Pcntr.Buf_Index[127] = 0;
        Pcntr.Buf_Index[128] = 0;
        Pcntr.Buf_Index[129] = 0;
        Pcntr.Buf_Index[143] = 0;
        Pcntr.Buf_Index[144] = 0;
        Pcntr.Buf_Index[145] = 0;
        Pcntr.Buf_Index[108] = 0;
        Pcntr.Buf_Index[109] = 0;
        Pcntr.Buf_Index[110] = 0;
        Pcntr.Buf_Index[120] = 0;
        Pcntr.Buf_Index[121] = 0;
        Pcntr.Buf_Index[122] = 0;
        Pcntr.Buf_Index[89] = 0;
        Pcntr.Buf_Index[90] = 0;
        Pcntr.Buf_Index[91] = 0;
        Pcntr.Buf_Index[97] = 0;
        Pcntr.Buf_Index[98] = 0;
        Pcntr.Buf_Index[99] = 0;
        Pcntr.Buf_Index[70] = 0;
        Pcntr.Buf_Index[71] = 0;
        Pcntr.Buf_Index[72] = 0;
        Pcntr.Buf_Index[74] = 0;
        Pcntr.Buf_Index[75] = 0;
        Pcntr.Buf_Index[76] = 0;
        Pcntr.Buf_Index[51] = 0;
        Pcntr.Buf_Index[52] = 0;
        Pcntr.Buf_Index[53] = 0;
        Pcntr.Buf_Index[31] = 0;
        create_pole();
    }
    /// <summary>
    /// Fills 18..272 with alternating colours, then sets 0 on the block 0..17, the span 252..269,
    /// every 21st index from 0 and a set of short runs. One cell is restored afterwards.
    /// </summary>
    void sc01_init_level_20()
    {
        //Slujer 
        Pcntr.max_color = 2;
        // Colour 1 takes the odd indices from 19 to 271 and colour 2 the even ones from 18 to 272,
        // so the whole span 18..272 is written before the clears below.
        for (i = 19; i <= 271; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 18; i <= 272; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 0; i <= 252; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 252; i <= 269; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 0; i <= 17; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // 126 is 0 + 6 × 21, so the loop at the top of this group has just set it to 0. This line
        // puts colour 2 back; it must stay after that loop, or the cell would end up 0.
        Pcntr.Buf_Index[126] = 2;
        // Each of these loops sets consecutive indices to 0: six cells for 240..245 and four for
        // 170..173 and for 86..89.
        for (i = 240; i <= 245; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 216; i <= 221; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 192; i <= 197; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 170; i <= 173; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 86; i <= 89; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 66; i <= 71; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 48; i <= 53; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 30; i <= 35; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        create_pole();
    }
    /// <summary>
    /// Colour-1 loops start at 43, 66, 47, 70, ..., 82 and colour-2 loops at 22, 45, 26, 49, ...,
    /// 61. Each start is paired with one 23 higher. Every loop steps by 42, so it writes five or
    /// six cells; for example the first gives 43, 85, 127, 169, 211, and the one from 22 gives 22,
    /// 64, ..., 232.
    /// </summary>
    void sc01_init_level_21()
    {
        //bridge 
        Pcntr.max_color = 2;
        for (i = 43; i <= 211; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 66; i <= 234; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 47; i <= 215; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 70; i <= 238; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 51; i <= 219; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 74; i <= 242; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 55; i <= 223; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 78; i <= 246; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 59; i <= 227; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 82; i <= 250; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 22; i <= 232; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 45; i <= 255; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 26; i <= 236; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 49; i <= 259; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 30; i <= 240; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 53; i <= 263; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 34; i <= 244; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 57; i <= 267; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 38; i <= 248; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 61; i <= 271; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        // Indices 0..20 get marker 9 last; no colour loop in this method reaches below 22, so
        // nothing earlier is overwritten.
        for (i = 0; i <= 20; i++)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        create_pole();
    }
    /// <summary>
    /// Colour 2 fills the outer runs 22..40, 64..82, 190..208 and 232..250 plus eight lone cells,
    /// and colour 1 fills five runs in the middle, 88..184. No index is written twice, so the order
    /// of the blocks does not affect the result.
    /// </summary>
    void sc01_init_level_22()
    {
        //Fibonaci 
        Pcntr.max_color = 2;
        for (i = 22; i <= 40; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 64; i <= 82; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 190; i <= 208; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 232; i <= 250; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        Pcntr.Buf_Index[106] = 2;
        Pcntr.Buf_Index[108] = 2;
        Pcntr.Buf_Index[122] = 2;
        Pcntr.Buf_Index[124] = 2;
        Pcntr.Buf_Index[148] = 2;
        Pcntr.Buf_Index[150] = 2;
        Pcntr.Buf_Index[164] = 2;
        Pcntr.Buf_Index[166] = 2;

        // The colour-1 runs alternate between seven cells (172..184, 130..142, 88..100) and six
        // cells (152..162, 110..120).
        for (i = 172; i <= 184; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 152; i <= 162; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 130; i <= 142; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 110; i <= 120; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 88; i <= 100; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        create_pole();
    }
    /// <summary>
    /// Fills 21..272 with alternating colours, odd to 1 and even to 2. Eleven loops then set cells
    /// to 0, starting at the even indices 84 to 104 and stepping by 21, five cells each; the first
    /// gives 84, 105, 126, 147, 168. Indices 0 to 20 are not written by this method.
    /// </summary>
    void sc01_init_level_23()
    {
        //Twist(ForestDark) 
        Pcntr.max_color = 2;
        for (i = 21; i <= 271; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 22; i <= 272; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 84; i <= 168; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 86; i <= 170; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 88; i <= 172; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 90; i <= 174; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 92; i <= 176; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 94; i <= 178; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 96; i <= 180; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 98; i <= 182; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 100; i <= 184; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 102; i <= 186; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 104; i <= 188; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        create_pole();
    }
    /// <summary>
    /// Starts with every index coloured, then sets runs and single cells to 0. Some of these clears
    /// overlap; for example 48 and 49 are cleared by the 48..55 run and again by the step-21 loops,
    /// which has no further effect since both write 0.
    /// </summary>
    void sc01_init_level_24()
    {
        //Newzeland 
        Pcntr.max_color = 2;
        // The odd and even loops together cover all 273 indices from 0 to 272, so nothing from the
        // buffer's contents on entry survives into this layout.
        for (i = 1; i <= 271; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 0; i <= 272; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 252; i <= 259; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 217; i <= 224; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 189; i <= 193; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 168; i <= 174; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 98; i <= 104; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 79; i <= 83; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 48; i <= 55; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 13; i <= 20; i++)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        Pcntr.Buf_Index[237] = 0;
        Pcntr.Buf_Index[238] = 0;
        Pcntr.Buf_Index[210] = 0;
        Pcntr.Buf_Index[231] = 0;
        Pcntr.Buf_Index[34] = 0;
        Pcntr.Buf_Index[35] = 0;
        // Steps of 21 from 48 give 48, 69, 90, 111, 132, 153, and from 118 they give 118, 139,
        // 160, 181, 202; the loops from 49 and 119 clear the cell beside each of these.
        for (i = 48; i <= 153; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 49; i <= 154; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 118; i <= 202; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 119; i <= 203; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // Clears three cells: 20, 41 and 62.
        for (i = 20; i <= 62; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        create_pole();
    }
    /// <summary>
    /// Lays the colours as alternating pairs of runs and groups of four lone cells. Marker 9 is
    /// written last, across 126..146 and at every 21st index from 10, and it overwrites any colour
    /// already there.
    /// </summary>
    void sc01_init_level_25()
    {
        //House_2 
        Pcntr.max_color = 2;
        for (i = 212; i <= 228; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 190; i <= 208; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 170; i <= 186; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 86; i <= 102; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 64; i <= 82; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 44; i <= 60; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        // The lone colour-1 cells come in groups of four with gaps, for example 234, 238, 244,
        // 248; the colour-2 cells 235, 237, 245, 247 below sit between them.
        Pcntr.Buf_Index[234] = 1;
        Pcntr.Buf_Index[238] = 1;
        Pcntr.Buf_Index[244] = 1;
        Pcntr.Buf_Index[248] = 1;
        Pcntr.Buf_Index[150] = 1;
        Pcntr.Buf_Index[154] = 1;
        Pcntr.Buf_Index[160] = 1;
        Pcntr.Buf_Index[164] = 1;
        Pcntr.Buf_Index[108] = 1;
        Pcntr.Buf_Index[112] = 1;
        Pcntr.Buf_Index[118] = 1;
        Pcntr.Buf_Index[122] = 1;
        Pcntr.Buf_Index[24] = 1;
        Pcntr.Buf_Index[28] = 1;
        Pcntr.Buf_Index[34] = 1;
        Pcntr.Buf_Index[38] = 1;
        for (i = 213; i <= 217; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 223; i <= 227; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 191; i <= 207; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 171; i <= 175; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 181; i <= 185; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 87; i <= 91; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 97; i <= 101; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 65; i <= 81; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 45; i <= 49; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 55; i <= 59; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        Pcntr.Buf_Index[235] = 2;
        Pcntr.Buf_Index[237] = 2;
        Pcntr.Buf_Index[245] = 2;
        Pcntr.Buf_Index[247] = 2;
        Pcntr.Buf_Index[151] = 2;
        Pcntr.Buf_Index[153] = 2;
        Pcntr.Buf_Index[161] = 2;
        Pcntr.Buf_Index[163] = 2;
        Pcntr.Buf_Index[109] = 2;
        Pcntr.Buf_Index[111] = 2;
        Pcntr.Buf_Index[119] = 2;
        Pcntr.Buf_Index[121] = 2;
        Pcntr.Buf_Index[25] = 2;
        Pcntr.Buf_Index[27] = 2;
        Pcntr.Buf_Index[35] = 2;
        Pcntr.Buf_Index[37] = 2;

        // This run and the next loop both reach 136 (10 + 6 × 21), which has no further effect
        // since both write 9.
        for (i = 126; i <= 146; i++)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        // The sequence 10, 31, 52, ..., 262 crosses coloured runs. For example, 52 was set to 1 by
        // the 44..60 loop and 73 to 2 by the 65..81 loop; both end up as 9 because this loop runs
        // after them.
        for (i = 10; i <= 262; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        create_pole();
    }
    /// <summary>
    /// Colour 1 takes the even indices 0..40 and 232..272 plus six step-42 sequences; colour 2
    /// takes eight step-42 sequences from odd starts 45 to 59. Colour 1 uses only even indices and
    /// colour 2 only odd ones, so no index is written twice.
    /// </summary>
    void sc01_init_level_26()
    {
        //Chase2 
        Pcntr.max_color = 2;
        for (i = 252; i <= 272; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 232; i <= 250; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        for (i = 22; i <= 40; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        // Covers eleven cells, 0, 2, ..., 20.
        for (i = 0; i <= 20; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        // Step-42 loops write four or five cells depending on their bounds: 42, 84, 126, 168, 210
        // here, but only 64, 106, 148, 190 in the next loop.
        for (i = 42; i <= 210; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 64; i <= 190; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 44; i <= 212; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 60; i <= 228; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 82; i <= 208; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 62; i <= 230; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // Each colour-2 loop writes five cells, for example 45, 87, 129, 171, 213.
        for (i = 45; i <= 213; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 47; i <= 215; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 49; i <= 217; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 51; i <= 219; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 53; i <= 221; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 55; i <= 223; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 57; i <= 225; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 59; i <= 227; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        create_pole();
    }
    /// <summary>
    /// Uses the same full alternating fill as sc01_init_level_24, odd to 1 and even to 2 across
    /// 0..272. It then clears four step-21 sequences and a list of single cells, and finally writes
    /// marker 9 to two nine-cell runs, 69..77 and 195..203, none of which were cleared before.
    /// </summary>
    void sc01_init_level_27()
    {
        //cascade 
        Pcntr.max_color = 2;
        for (i = 1; i <= 271; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 0; i <= 272; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        // Gives 100, 121, ..., 226, seven cells. With the next loop from 101, it clears a pair of
        // neighbouring indices at each step; the loops from 46 and 45 do the same further up.
        for (i = 100; i <= 226; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 101; i <= 227; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 46; i <= 172; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 45; i <= 171; i = i + 21)
        {
            Pcntr.Buf_Index[i] = 0;
        }

        Pcntr.Buf_Index[252] = 0;
        Pcntr.Buf_Index[253] = 0;
        Pcntr.Buf_Index[254] = 0;
        Pcntr.Buf_Index[255] = 0;
        Pcntr.Buf_Index[231] = 0;
        Pcntr.Buf_Index[232] = 0;
        Pcntr.Buf_Index[233] = 0;
        Pcntr.Buf_Index[210] = 0;
        Pcntr.Buf_Index[211] = 0;
        Pcntr.Buf_Index[189] = 0;
        Pcntr.Buf_Index[83] = 0;
        Pcntr.Buf_Index[61] = 0;
        Pcntr.Buf_Index[62] = 0;
        Pcntr.Buf_Index[39] = 0;
        Pcntr.Buf_Index[40] = 0;
        Pcntr.Buf_Index[41] = 0;
        Pcntr.Buf_Index[17] = 0;
        Pcntr.Buf_Index[18] = 0;
        Pcntr.Buf_Index[19] = 0;
        Pcntr.Buf_Index[20] = 0;
        for (i = 195; i <= 203; i++)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        for (i = 69; i <= 77; i++)
        {
            Pcntr.Buf_Index[i] = 9;
        }
        create_pole();
    }
    /// <summary>
    /// The only layout whose colours are chosen at random. It first writes 1 to the even indices,
    /// sets six runs of them back to 0, and then gives every non-zero cell a random colour.
    /// </summary>
    void sc01_init_level_28()
    {
        //quad 
        Pcntr.max_color = 2;
        // The 1 written here only marks the cell as non-zero for the pass below, which draws its
        // final colour. Odd indices are not written by this method before that pass.
        for (i = 0; i <= 272; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 232; i <= 250; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 190; i <= 208; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 148; i <= 166; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 106; i <= 124; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 64; i <= 82; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        for (i = 22; i <= 40; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 0;
        }
        // Visits all 273 indices. With int arguments, Random.Range excludes the upper bound, so
        // Range(1, 3) returns 1 or 2, matching max_color. Cells holding 0 are skipped and stay 0;
        // any other value, including one an odd index held on entry, is replaced. Each cell is
        // drawn on its own, so the counts of the two colours differ from run to run.
        for (i = 0; i <= 272; i = i + 1)
        {
            if (Pcntr.Buf_Index[i] != 0)
            {
                Pcntr.Buf_Index[i] = Random.Range(1, 3);
            }
        }
        create_pole();
    }
}
