/*
 * Writes one stage layout per method into the array Pcntr.Buf_Index by index. Each method first
 * sets Pcntr.max_color to 3, then stores colour values 1 to 3, either through stepped loops over
 * evenly spaced indices or through single assignments; level 49 also writes 9 and level 51 writes
 * 0. Every index written lies between 22 and 250. None of the methods clears the array, so any
 * cell a method does not name keeps the value it had before the call. Each method ends with
 * create_pole, which runs only after the colour count and all cell values are set.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class sc01_init_class : MonoBehaviour
{
    //***********************
    //*  レベル44ブロック生成
    //***********************
    void sc01_init_level_44()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;
        //  ---- 左上がり列----
        i = 22;
        // The run starts at 22 and adds 42 each pass, so it writes 22, 64, 106, 148, 190 and 232.
        // The bound 232 is reached exactly, which gives six cells.
        while (i <= 232)
        {
            Pcntr.Buf_Index[i] = 1;
            // The while form has no increment in its header, so this line alone moves the counter;
            // without it the loop would write one cell forever.
            i = i + 42;
        }
        // All fifteen starts in this method (22, 24, 26, 27, 49, 29, 51, 31, 53, 33, 55, 35, 36,
        // 38, 40) differ modulo 42, so no cell is written twice and the runs can be reordered
        // without changing the result.
        i = 24;
        while (i <= 234)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 42;
        }
        i = 26;
        while (i <= 236)
        {
            Pcntr.Buf_Index[i] = 1;
            i = i + 42;
        }
        // Colour 2 takes nine runs. Those starting at odd values from 27 to 35 reach six cells
        // each, while those starting at 49, 51, 53 and 55 stop at 217 to 223 and hold five, e.g.
        // 49, 91, 133, 175, 217.
        i = 27;
        while (i <= 237)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 49;
        while (i <= 217)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 29;
        while (i <= 239)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 51;
        while (i <= 219)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 31;
        while (i <= 241)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 53;
        while (i <= 221)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 33;
        while (i <= 243)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 55;
        while (i <= 223)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        i = 35;
        while (i <= 245)
        {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }
        // Colour 3 takes the three runs starting 36, 38 and 40. Their last cells 246, 248 and 250
        // are the highest indices in this method.
        i = 36;
        while (i <= 246)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 42;
        }
        i = 38;
        while (i <= 248)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 42;
        }
        i = 40;
        while (i <= 250)
        {
            Pcntr.Buf_Index[i] = 3;
            i = i + 42;
        }
        //  ---- ポール生成 ----
        create_pole();
    }

    //***********************
    //*  レベル45ブロック生成
    //***********************
    void sc01_init_level_45()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;
        //  ---- 左下がり列一段目----
        for (i = 169; i <= 235; i = i + 22)
        {
            // Three step-22 runs give colour 1 to 169, 191, 213, 235, then 199, 221, 243, then
            // 181, 203, 225, 247: eleven cells in all.
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 199; i <= 243; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 181; i <= 247; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        // Thirty-four more colour-1 cells are set one at a time. None of them is written again
        // later in this method, so the order of these lines does not matter.
        Pcntr.Buf_Index[215] = 1;
        Pcntr.Buf_Index[219] = 1;
        Pcntr.Buf_Index[241] = 1;
        Pcntr.Buf_Index[239] = 1;
        Pcntr.Buf_Index[195] = 1;
        Pcntr.Buf_Index[175] = 1;
        Pcntr.Buf_Index[227] = 1;
        Pcntr.Buf_Index[207] = 1;
        Pcntr.Buf_Index[187] = 1;
        Pcntr.Buf_Index[157] = 1;
        Pcntr.Buf_Index[115] = 1;
        Pcntr.Buf_Index[130] = 1;
        Pcntr.Buf_Index[142] = 1;
        Pcntr.Buf_Index[108] = 1;
        Pcntr.Buf_Index[110] = 1;
        Pcntr.Buf_Index[120] = 1;
        Pcntr.Buf_Index[122] = 1;
        Pcntr.Buf_Index[100] = 1;
        Pcntr.Buf_Index[102] = 1;
        Pcntr.Buf_Index[98] = 1;
        Pcntr.Buf_Index[90] = 1;
        Pcntr.Buf_Index[88] = 1;
        Pcntr.Buf_Index[86] = 1;
        Pcntr.Buf_Index[80] = 1;
        Pcntr.Buf_Index[78] = 1;
        Pcntr.Buf_Index[68] = 1;
        Pcntr.Buf_Index[66] = 1;
        Pcntr.Buf_Index[58] = 1;
        Pcntr.Buf_Index[46] = 1;
        Pcntr.Buf_Index[73] = 1;
        Pcntr.Buf_Index[53] = 1;
        Pcntr.Buf_Index[51] = 1;
        Pcntr.Buf_Index[33] = 1;
        Pcntr.Buf_Index[29] = 1;

        //  ---- 左下がり列二段目----
        for (i = 103; i <= 163; i = i + 20)
        {
            // Colour 2 uses eight step-20 runs of four cells each, the first being 103, 123, 143,
            // 163. The starts 103, 81, 59, 37 fall 22 apart, as do 91, 69, 47, 25, giving 32
            // odd-indexed cells.
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 81; i <= 141; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 59; i <= 119; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 37; i <= 97; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 91; i <= 151; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 69; i <= 129; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 47; i <= 107; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 25; i <= 85; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        //  ---- 左下がり列三段目----
        Pcntr.Buf_Index[234] = 3;
        Pcntr.Buf_Index[236] = 3;
        Pcntr.Buf_Index[240] = 3;
        Pcntr.Buf_Index[242] = 3;
        Pcntr.Buf_Index[246] = 3;
        Pcntr.Buf_Index[248] = 3;
        Pcntr.Buf_Index[212] = 3;
        Pcntr.Buf_Index[214] = 3;
        Pcntr.Buf_Index[216] = 3;
        Pcntr.Buf_Index[220] = 3;
        Pcntr.Buf_Index[224] = 3;
        Pcntr.Buf_Index[226] = 3;
        Pcntr.Buf_Index[228] = 3;
        Pcntr.Buf_Index[202] = 3;
        Pcntr.Buf_Index[208] = 3;
        Pcntr.Buf_Index[196] = 3;
        Pcntr.Buf_Index[190] = 3;
        Pcntr.Buf_Index[178] = 3;
        Pcntr.Buf_Index[148] = 3;
        Pcntr.Buf_Index[154] = 3;
        Pcntr.Buf_Index[160] = 3;
        Pcntr.Buf_Index[166] = 3;
        Pcntr.Buf_Index[136] = 3;
        Pcntr.Buf_Index[94] = 3;
        Pcntr.Buf_Index[74] = 3;
        Pcntr.Buf_Index[72] = 3;
        Pcntr.Buf_Index[50] = 3;
        Pcntr.Buf_Index[54] = 3;
        Pcntr.Buf_Index[34] = 3;
        Pcntr.Buf_Index[28] = 3;
        //  ---- ポール生成 ----
        create_pole();
    }

    //***********************
    //*  レベル46ブロック生成
    //***********************
    void sc01_init_level_46()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;
        //  ---- 上縦列----
        for (i = 22; i <= 232; i = i + 42)
        {
            // Colour 3 goes to six step-42 runs. Those starting 22, 24 and 26 hold six cells (22
            // up to 232), while those starting 44, 46 and 48 stop at 212, 214 and 216 and hold
            // five.
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 44; i <= 212; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 24; i <= 234; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 46; i <= 214; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 26; i <= 236; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 48; i <= 216; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        //  ---- 下縦列----
        for (i = 28; i <= 238; i = i + 42)
        {
            // Colour 1 fills seven step-42 runs starting 28, 50, 30, 52, 32, 54 and 34, e.g. 28,
            // 70, 112, 154, 196, 238.
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 50; i <= 218; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 30; i <= 240; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 52; i <= 220; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 32; i <= 242; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 54; i <= 222; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 34; i <= 244; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 56; i <= 224; i = i + 42)
        {
            // The last six runs, starting 56, 36, 58, 38, 60 and 40, store colour 2. All nineteen
            // starts in this method differ modulo 42, so no cell gets two colours.
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 36; i <= 246; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 58; i <= 226; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 38; i <= 248; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 60; i <= 228; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 40; i <= 250; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        //  ---- ポール生成 ----
        create_pole();
    }

    //***********************
    //*  レベル47ブロック生成
    //***********************
    void sc01_init_level_47()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;
        //  ---- 下縦列----
        for (i = 212; i <= 228; i = i + 2)
        {
            // Every loop in this method steps by 2, covering every other index in its range. For
            // example, 212 to 228 gives the nine even cells 212, 214 and so on up to 228.
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 192; i <= 206; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 170; i <= 186; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 107; i <= 111; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 119; i <= 123; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 97; i <= 101; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 87; i <= 91; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 65; i <= 69; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 77; i <= 81; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 45; i <= 49; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 55; i <= 59; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        // Three single colour-1 cells, 136, 94 and 52, each 42 from the next.
        Pcntr.Buf_Index[136] = 1;
        Pcntr.Buf_Index[94] = 1;
        Pcntr.Buf_Index[52] = 1;

        //  ---- 上縦列----
        for (i = 213; i <= 227; i = i + 2)
        {
            // Each colour-2 run pairs with a colour-1 run of opposite parity, e.g. odd 213 to 227
            // against even 212 to 228, and even 108 to 112 against odd 107 to 111. The two colours
            // interleave without sharing a cell.
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 191; i <= 207; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 171; i <= 185; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 108; i <= 112; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 118; i <= 122; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 98; i <= 102; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 86; i <= 90; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 66; i <= 70; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 76; i <= 80; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 44; i <= 48; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 56; i <= 60; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        // Likewise 157, 115 and 73 lie 42 apart and take colour 2. None of them falls inside the
        // odd colour-1 runs.
        Pcntr.Buf_Index[157] = 2;
        Pcntr.Buf_Index[115] = 2;
        Pcntr.Buf_Index[73] = 2;
        //  ---- ポール生成 ----
        create_pole();
    }
    //***********************
    //*  レベル48ブロック生成
    //***********************
    void sc01_init_level_48()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;

        //  ---- 四角----
        Pcntr.Buf_Index[114] = 1;
        Pcntr.Buf_Index[116] = 1;
        Pcntr.Buf_Index[89] = 1;
        Pcntr.Buf_Index[91] = 1;
        Pcntr.Buf_Index[94] = 1;
        Pcntr.Buf_Index[97] = 1;
        Pcntr.Buf_Index[99] = 1;
        Pcntr.Buf_Index[64] = 1;
        Pcntr.Buf_Index[66] = 1;
        Pcntr.Buf_Index[69] = 1;
        Pcntr.Buf_Index[72] = 1;
        Pcntr.Buf_Index[74] = 1;
        Pcntr.Buf_Index[77] = 1;
        Pcntr.Buf_Index[80] = 1;
        Pcntr.Buf_Index[82] = 1;
        Pcntr.Buf_Index[44] = 1;
        Pcntr.Buf_Index[47] = 1;
        Pcntr.Buf_Index[49] = 1;
        Pcntr.Buf_Index[55] = 1;
        Pcntr.Buf_Index[57] = 1;
        Pcntr.Buf_Index[60] = 1;
        Pcntr.Buf_Index[22] = 1;
        Pcntr.Buf_Index[24] = 1;
        Pcntr.Buf_Index[38] = 1;
        Pcntr.Buf_Index[40] = 1;

        //  ---- 4角----
        Pcntr.Buf_Index[233] = 2;
        Pcntr.Buf_Index[249] = 2;
        Pcntr.Buf_Index[211] = 2;
        Pcntr.Buf_Index[213] = 2;
        Pcntr.Buf_Index[216] = 2;
        Pcntr.Buf_Index[224] = 2;
        Pcntr.Buf_Index[227] = 2;
        Pcntr.Buf_Index[229] = 2;
        Pcntr.Buf_Index[207] = 2;
        Pcntr.Buf_Index[204] = 2;
        Pcntr.Buf_Index[202] = 2;
        Pcntr.Buf_Index[199] = 2;
        Pcntr.Buf_Index[196] = 2;
        Pcntr.Buf_Index[194] = 2;
        Pcntr.Buf_Index[191] = 2;
        Pcntr.Buf_Index[182] = 2;
        Pcntr.Buf_Index[179] = 2;
        Pcntr.Buf_Index[177] = 2;
        Pcntr.Buf_Index[174] = 2;
        Pcntr.Buf_Index[157] = 2;
        Pcntr.Buf_Index[115] = 2;
        Pcntr.Buf_Index[98] = 2;
        Pcntr.Buf_Index[95] = 2;
        Pcntr.Buf_Index[93] = 2;
        Pcntr.Buf_Index[90] = 2;
        Pcntr.Buf_Index[81] = 2;
        Pcntr.Buf_Index[78] = 2;
        Pcntr.Buf_Index[76] = 2;
        Pcntr.Buf_Index[73] = 2;
        Pcntr.Buf_Index[70] = 2;
        Pcntr.Buf_Index[68] = 2;
        Pcntr.Buf_Index[65] = 2;
        Pcntr.Buf_Index[61] = 2;
        Pcntr.Buf_Index[59] = 2;
        Pcntr.Buf_Index[56] = 2;
        Pcntr.Buf_Index[48] = 2;
        Pcntr.Buf_Index[45] = 2;
        Pcntr.Buf_Index[43] = 2;
        Pcntr.Buf_Index[39] = 2;
        Pcntr.Buf_Index[23] = 2;

        //  ---- 4角----
        Pcntr.Buf_Index[232] = 3;
        Pcntr.Buf_Index[234] = 3;
        Pcntr.Buf_Index[248] = 3;
        Pcntr.Buf_Index[250] = 3;
        Pcntr.Buf_Index[212] = 3;
        Pcntr.Buf_Index[215] = 3;
        Pcntr.Buf_Index[217] = 3;
        Pcntr.Buf_Index[223] = 3;
        Pcntr.Buf_Index[225] = 3;
        Pcntr.Buf_Index[228] = 3;
        Pcntr.Buf_Index[208] = 3;
        Pcntr.Buf_Index[206] = 3;
        Pcntr.Buf_Index[203] = 3;
        Pcntr.Buf_Index[200] = 3;
        Pcntr.Buf_Index[198] = 3;
        Pcntr.Buf_Index[195] = 3;
        Pcntr.Buf_Index[192] = 3;
        Pcntr.Buf_Index[190] = 3;
        Pcntr.Buf_Index[183] = 3;
        Pcntr.Buf_Index[181] = 3;
        Pcntr.Buf_Index[178] = 3;
        Pcntr.Buf_Index[175] = 3;
        Pcntr.Buf_Index[173] = 3;
        Pcntr.Buf_Index[158] = 3;
        Pcntr.Buf_Index[156] = 3;
        //  ---- ポール生成 ----
        create_pole();
    }

    //***********************
    //*  レベル49ブロック生成
    //***********************
    void sc01_init_level_49()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;
        //  ---- カメ(板－下側)----
        for (i = 211; i <= 229; i = i + 2)
        {
            // Step 2 from 211 gives colour 1 to the ten odd cells 211 to 229. The 16 single
            // assignments that follow add more odd cells.
            Pcntr.Buf_Index[i] = 1;
        }
        Pcntr.Buf_Index[235] = 1;
        Pcntr.Buf_Index[241] = 1;
        Pcntr.Buf_Index[247] = 1;
        Pcntr.Buf_Index[201] = 1;
        Pcntr.Buf_Index[203] = 1;
        Pcntr.Buf_Index[207] = 1;
        Pcntr.Buf_Index[197] = 1;
        Pcntr.Buf_Index[195] = 1;
        Pcntr.Buf_Index[191] = 1;
        Pcntr.Buf_Index[169] = 1;
        Pcntr.Buf_Index[177] = 1;
        Pcntr.Buf_Index[179] = 1;
        Pcntr.Buf_Index[187] = 1;
        Pcntr.Buf_Index[149] = 1;
        Pcntr.Buf_Index[157] = 1;
        Pcntr.Buf_Index[165] = 1;

        //  ---- カメ(板－上側)----
        for (i = 43; i <= 61; i = i + 2)
        {
            // Colour 2 gets the ten odd cells 43 to 61 and 18 more odd cells. None of them
            // coincides with a colour-1 index.
            Pcntr.Buf_Index[i] = 2;
        }
        Pcntr.Buf_Index[129] = 2;
        Pcntr.Buf_Index[143] = 2;
        Pcntr.Buf_Index[107] = 2;
        Pcntr.Buf_Index[115] = 2;
        Pcntr.Buf_Index[123] = 2;
        Pcntr.Buf_Index[103] = 2;
        Pcntr.Buf_Index[95] = 2;
        Pcntr.Buf_Index[93] = 2;
        Pcntr.Buf_Index[85] = 2;
        Pcntr.Buf_Index[65] = 2;
        Pcntr.Buf_Index[69] = 2;
        Pcntr.Buf_Index[71] = 2;
        Pcntr.Buf_Index[75] = 2;
        Pcntr.Buf_Index[77] = 2;
        Pcntr.Buf_Index[81] = 2;
        Pcntr.Buf_Index[25] = 2;
        Pcntr.Buf_Index[31] = 2;
        Pcntr.Buf_Index[37] = 2;

        //  ---- カメ(L字・左下)----
        for (i = 212; i <= 228; i = i + 2)
        {
            // The four colour-3 runs meet at their ends. 44 and 212 are written both by a step-2
            // run and by the step-42 run 44, 86, 128, 170, 212; 60 and 228 likewise by 60, 102,
            // 144, 186, 228. The repeated writes store the same value, so the result is unchanged.
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 44; i <= 60; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 44; i <= 212; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 60; i <= 228; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        //  ---- カメ(L字・右上)----
        Pcntr.Buf_Index[234] = 3;
        Pcntr.Buf_Index[236] = 3;
        Pcntr.Buf_Index[240] = 3;
        Pcntr.Buf_Index[242] = 3;
        Pcntr.Buf_Index[246] = 3;
        Pcntr.Buf_Index[248] = 3;
        Pcntr.Buf_Index[190] = 3;
        Pcntr.Buf_Index[196] = 3;
        Pcntr.Buf_Index[202] = 3;
        Pcntr.Buf_Index[208] = 3;
        Pcntr.Buf_Index[178] = 3;
        Pcntr.Buf_Index[150] = 3;
        Pcntr.Buf_Index[156] = 3;
        Pcntr.Buf_Index[158] = 3;
        Pcntr.Buf_Index[164] = 3;
        Pcntr.Buf_Index[108] = 3;
        Pcntr.Buf_Index[114] = 3;
        Pcntr.Buf_Index[116] = 3;
        Pcntr.Buf_Index[122] = 3;
        Pcntr.Buf_Index[94] = 3;
        Pcntr.Buf_Index[64] = 3;
        Pcntr.Buf_Index[70] = 3;
        Pcntr.Buf_Index[76] = 3;
        Pcntr.Buf_Index[82] = 3;
        Pcntr.Buf_Index[24] = 3;
        Pcntr.Buf_Index[26] = 3;
        Pcntr.Buf_Index[30] = 3;
        Pcntr.Buf_Index[32] = 3;
        Pcntr.Buf_Index[36] = 3;
        Pcntr.Buf_Index[38] = 3;

        //  ---- カメ(圧縮ブロック)----
        for (i = 130; i <= 142; i++)
        {
            // Writes 9, a value outside the 1 to 3 used for colours, to every index from 130 to
            // 142 inclusive: 13 cells, odd and even alike because the step is 1. No earlier line
            // in this method sets any of them; the nearest, 129 and 143 (colour 2) and 128 and 144
            // (colour 3), lie just outside.
            Pcntr.Buf_Index[i] = 9;
        }

        //  ---- ポール生成 ----
        create_pole();
    }

    //***********************
    //*  レベル50ブロック生成
    //***********************
    void sc01_init_level_50()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;

        //  ---- 右上がり段列1----
        for (i = 22; i <= 132; i = i + 22)
        {
            // Colour 1 uses three step-22 runs below 150 (22 to 132, 28 to 138, 34 to 144, six
            // cells each, e.g. 22, 44, 66, 88, 110, 132) and three step-20 runs from 152 up (152
            // to 232 and so on, five cells each).
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 28; i <= 138; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 34; i <= 144; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 152; i <= 232; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 158; i <= 238; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 164; i <= 244; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        //  ---- 右上がり段列2----
        for (i = 24; i <= 134; i = i + 22)
        {
            // Colour 2 repeats the same six runs shifted up by 2: starts 24, 30 and 36 with step
            // 22, and 154, 160 and 166 with step 20.
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 30; i <= 140; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 36; i <= 146; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 154; i <= 234; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 160; i <= 240; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 166; i <= 246; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }

        //  ---- 右上がり段列3----
        for (i = 23; i <= 133; i = i + 22)
        {
            // Colour 3 uses the runs shifted up by 1 from colour 1. No two start values within a
            // step size differ by a multiple of that step, so the three colours never share a
            // cell.
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 29; i <= 139; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 35; i <= 145; i = i + 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 153; i <= 233; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 159; i <= 239; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 165; i <= 245; i = i + 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        //  ---- ポール生成 ----
        create_pole();
    }
    //***********************
    //*  レベル51ブロック生成
    //***********************
    void sc01_init_level_51()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;

        //  ---- 上段1----
        for (i = 191; i <= 207; i = i + 2)
        {
            // Colour 1 gets three odd runs of nine cells each: 191 to 207, 107 to 123 and 23 to
            // 39.
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 107; i <= 123; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 23; i <= 39; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        //  ---- 下段2----
        for (i = 232; i <= 240; i = i + 2)
        {
            // Colour 2 takes even runs such as 232 to 240 (232, 234, 236, 238, 240), plus four
            // single even cells after the loops.
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 244; i <= 250; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 190; i <= 194; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 200; i <= 208; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 154; i <= 166; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 116; i <= 124; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 106; i <= 110; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 76; i <= 82; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 64; i <= 72; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 22; i <= 32; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        Pcntr.Buf_Index[148] = 2;
        Pcntr.Buf_Index[150] = 2;
        Pcntr.Buf_Index[38] = 2;
        Pcntr.Buf_Index[40] = 2;

        //  ---- 3段目----
        for (i = 233; i <= 239; i = i + 2)
        {
            // Colour 3 fills odd cells in ranges that do not overlap the colour-1 runs, plus the
            // single cell 149.
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 245; i <= 249; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 155; i <= 165; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 65; i <= 71; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 77; i <= 81; i = i + 2)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        Pcntr.Buf_Index[149] = 3;

        //  ---- 透過パス位置----
        Pcntr.Buf_Index[197] = 0;
        Pcntr.Buf_Index[113] = 0;
        Pcntr.Buf_Index[35] = 0;
        //  ---- ポール生成 ----
        create_pole();
    }

    //***********************
    //*  レベル52ブロック生成
    //***********************
    void sc01_init_level_52()
    {
        //  ---- 色数制定 ----
        Pcntr.max_color = 3;

        //  ---- 1段目----
        //---右上がり左上縦列---
        for (i = 23; i <= 233; i = i + 42)
        {
            // Colour 1 gets eight step-42 runs, all with odd starts, so each of their cells is
            // odd, e.g. 23, 65, 107, 149, 191, 233.
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 45; i <= 213; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 49; i <= 217; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        //---右下がり左下縦列---
        for (i = 29; i <= 239; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 55; i <= 223; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 39; i <= 249; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        //---右上がり右下縦---
        for (i = 33; i <= 243; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 59; i <= 227; i = i + 42)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        //---其の他---
        Pcntr.Buf_Index[211] = 1;
        Pcntr.Buf_Index[215] = 1;
        Pcntr.Buf_Index[219] = 1;
        Pcntr.Buf_Index[221] = 1;
        Pcntr.Buf_Index[225] = 1;
        Pcntr.Buf_Index[229] = 1;

        Pcntr.Buf_Index[193] = 1;
        Pcntr.Buf_Index[195] = 1;
        Pcntr.Buf_Index[205] = 1;
        Pcntr.Buf_Index[203] = 1;

        Pcntr.Buf_Index[157] = 1;
        Pcntr.Buf_Index[115] = 1;

        Pcntr.Buf_Index[43] = 1;
        Pcntr.Buf_Index[67] = 1;
        Pcntr.Buf_Index[47] = 1;
        Pcntr.Buf_Index[69] = 1;
        Pcntr.Buf_Index[51] = 1;
        Pcntr.Buf_Index[53] = 1;
        Pcntr.Buf_Index[77] = 1;
        Pcntr.Buf_Index[79] = 1;
        Pcntr.Buf_Index[57] = 1;
        Pcntr.Buf_Index[61] = 1;
        //  ---- 2段目----
        //---右上がり左上縦列---
        Pcntr.Buf_Index[232] = 2;
        Pcntr.Buf_Index[234] = 2;
        Pcntr.Buf_Index[238] = 2;
        Pcntr.Buf_Index[240] = 2;
        Pcntr.Buf_Index[242] = 2;
        Pcntr.Buf_Index[244] = 2;
        Pcntr.Buf_Index[248] = 2;
        Pcntr.Buf_Index[250] = 2;
        Pcntr.Buf_Index[212] = 2;
        Pcntr.Buf_Index[218] = 2;
        Pcntr.Buf_Index[222] = 2;
        Pcntr.Buf_Index[228] = 2;
        //---右下がり左下縦列---
        Pcntr.Buf_Index[190] = 2;
        Pcntr.Buf_Index[192] = 2;
        Pcntr.Buf_Index[196] = 2;
        Pcntr.Buf_Index[198] = 2;
        Pcntr.Buf_Index[200] = 2;
        Pcntr.Buf_Index[202] = 2;
        Pcntr.Buf_Index[206] = 2;
        Pcntr.Buf_Index[208] = 2;
        Pcntr.Buf_Index[64] = 2;
        Pcntr.Buf_Index[66] = 2;
        Pcntr.Buf_Index[70] = 2;
        Pcntr.Buf_Index[72] = 2;
        Pcntr.Buf_Index[74] = 2;
        Pcntr.Buf_Index[76] = 2;
        Pcntr.Buf_Index[80] = 2;
        Pcntr.Buf_Index[82] = 2;
        Pcntr.Buf_Index[44] = 2;
        Pcntr.Buf_Index[50] = 2;
        Pcntr.Buf_Index[54] = 2;
        Pcntr.Buf_Index[60] = 2;
        //---右下がり右下縦--- 
        Pcntr.Buf_Index[22] = 2;
        Pcntr.Buf_Index[24] = 2;
        Pcntr.Buf_Index[28] = 2;
        Pcntr.Buf_Index[30] = 2;
        Pcntr.Buf_Index[32] = 2;
        Pcntr.Buf_Index[34] = 2;
        Pcntr.Buf_Index[38] = 2;
        Pcntr.Buf_Index[40] = 2;
        //  ---- 3段目----
        Pcntr.Buf_Index[214] = 3;
        Pcntr.Buf_Index[216] = 3;

        Pcntr.Buf_Index[224] = 3;
        Pcntr.Buf_Index[226] = 3;

        Pcntr.Buf_Index[204] = 3;
        Pcntr.Buf_Index[194] = 3;

        Pcntr.Buf_Index[170] = 3;
        Pcntr.Buf_Index[176] = 3;
        Pcntr.Buf_Index[180] = 3;
        Pcntr.Buf_Index[186] = 3;

        Pcntr.Buf_Index[150] = 3;
        Pcntr.Buf_Index[154] = 3;
        Pcntr.Buf_Index[156] = 3;
        Pcntr.Buf_Index[158] = 3;
        Pcntr.Buf_Index[160] = 3;
        Pcntr.Buf_Index[164] = 3;

        Pcntr.Buf_Index[128] = 3;
        Pcntr.Buf_Index[134] = 3;
        Pcntr.Buf_Index[138] = 3;
        Pcntr.Buf_Index[144] = 3;

        Pcntr.Buf_Index[108] = 3;
        Pcntr.Buf_Index[112] = 3;
        Pcntr.Buf_Index[114] = 3;
        Pcntr.Buf_Index[116] = 3;
        Pcntr.Buf_Index[118] = 3;
        Pcntr.Buf_Index[122] = 3;

        Pcntr.Buf_Index[102] = 3;
        Pcntr.Buf_Index[96] = 3;
        Pcntr.Buf_Index[92] = 3;
        Pcntr.Buf_Index[86] = 3;

        Pcntr.Buf_Index[78] = 3;
        Pcntr.Buf_Index[68] = 3;
        Pcntr.Buf_Index[46] = 3;
        Pcntr.Buf_Index[48] = 3;
        Pcntr.Buf_Index[56] = 3;
        Pcntr.Buf_Index[58] = 3;
        //  ---- ポール生成 ----
        create_pole();
    }
}
