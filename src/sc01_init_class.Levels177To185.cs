/*
 * Fills the board array Pcntr.Buf_Index with colour numbers for levels 177 to 185, then calls
 * create_pole. The array is read as 13 rows of 21 cells, with index = row * 21 + column; the
 * border loops in levels 179 and 182 show this layout. A step of 2 moves two columns along a row,
 * and steps of 20 and 22 move one row down and one column left or right, so each loop draws either
 * a horizontal run or a diagonal. Each method sets Pcntr.max_color to 6 first and calls
 * create_pole only after its last write, so that call sees the finished layout. The loop counter i
 * is a class member shared by all the methods, not a local.
 */
using UnityEngine;
public partial class sc01_init_class : MonoBehaviour
{
	
	 /// <summary>
	 /// Level 177 is built from horizontal runs with a step of 2, so each run fills every other
	 /// cell of one row. Runs of different colours share rows but use opposite index parity, so
	 /// none of these writes overlap. Cells that no loop reaches are not written here and keep
	 /// whatever value the array already holds.
	 /// </summary>
	 void sc01_init_level_177()
    	{
       		Pcntr.max_color=6;
       
        	// Colour 1 has three short runs on odd indexes. 95 to 101 is row 4, columns 11 to 17;
        	// 75 to 79 is row 3, columns 12 to 16; 53 to 59 is row 2, columns 11 to 17.
        	for(i=95;i<=101;i+=2)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
         	 for(i=75;i<=79;i+=2)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
        	for(i=53;i<=59;i+=2)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
        
        
        	// Colour 2 covers rows 7, 6, 5 and 4 on even indexes. The wider rows 6 and 4 span
        	// columns 2 to 18, and the narrower rows 7 and 5 span columns 3 to 17, which gives an
        	// offset, brick-like block.
        	for(i=150;i<=164;i+=2)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        	for(i=128;i<=144;i+=2)
       		{
                	Pcntr.Buf_Index[i]=2;
        	}
        	for(i=108;i<=122;i+=2)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        	// Row 4 is shared by three colours. Colour 2 takes even indexes 86 to 102, colour 3
        	// takes odd indexes 87 to 93 (columns 3 to 9), and colour 1 takes 95 to 101. Index 94
        	// (column 10) is written by none of them.
        	for(i=86;i<=102;i+=2)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        
        
       		for(i=201;i<=207;i+=2)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        	for(i=179;i<=185;i+=2)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        	for(i=159;i<=165;i+=2)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        	for(i=87;i<=93;i+=2)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        	for(i=67;i<=73;i+=2)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        	for(i=45;i<=51;i+=2)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        
       		 // Colours 4 and 5 each have one group in rows 9 to 11 and one in rows 1 to 2. Each
       		 // later loop writes indexes that no earlier colour used, so the order of these blocks
       		 // does not change the result.
       		 for(i=232;i<=240;i+=2)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	for(i=212;i<=220;i+=2)
        	{
                	Pcntr.Buf_Index[i]=4;
       		}
        	for(i=192;i<=198;i+=2)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	for(i=54;i<=60;i+=2)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
       	 	for(i=32;i<=40;i+=2)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}

       		for(i=242;i<=250;i+=2)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        	for(i=222;i<=228;i+=2)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        	for(i=200;i<=206;i+=2)
        	{
               		Pcntr.Buf_Index[i]=5;
        	}
        	for(i=44;i<=52;i+=2)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        	for(i=22;i<=30;i+=2)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        
        
        	
        	for(i=149;i<=157;i+=2)
        	{
                	Pcntr.Buf_Index[i]=6;
        	}
        	for(i=171;i<=177;i+=2)
        	{
                	Pcntr.Buf_Index[i]=6;
        	}
        	for(i=191;i<=199;i+=2)
        	{
                	Pcntr.Buf_Index[i]=6;
        	}


        
      
       		// create_pole must stay after every Buf_Index write. A write placed after it would not
       		// be in place when the field is built.
       		create_pole();
    	}
   
   	/// <summary>
   	/// Level 178 mixes single cells with diamond and V outlines made from diagonal loops. Where two
   	/// loops meet at a corner they write the same colour, so the repeat has no effect.
   	/// </summary>
   	void sc01_init_level_178()
    	{
        	Pcntr.max_color=6;

        
        	// The colour 1 cells are set one at a time in rows 2 to 10. They sit around the
        	// diagonal outlines drawn later rather than along any one line.
        	Pcntr.Buf_Index[221]=1;
        	Pcntr.Buf_Index[224]=1;
        	Pcntr.Buf_Index[226]=1;
        	Pcntr.Buf_Index[202]=1;
        	Pcntr.Buf_Index[206]=1;
        	Pcntr.Buf_Index[178]=1;
        	Pcntr.Buf_Index[180]=1;
                Pcntr.Buf_Index[183]=1;
                Pcntr.Buf_Index[186]=1;
                Pcntr.Buf_Index[161]=1;
        	Pcntr.Buf_Index[163]=1;
        	Pcntr.Buf_Index[136]=1;
        	Pcntr.Buf_Index[139]=1;
                Pcntr.Buf_Index[143]=1;
                Pcntr.Buf_Index[119]=1;
                Pcntr.Buf_Index[121]=1;
                Pcntr.Buf_Index[102]=1;
                Pcntr.Buf_Index[99]=1;
                Pcntr.Buf_Index[96]=1;
        	Pcntr.Buf_Index[80]=1;
        	Pcntr.Buf_Index[76]=1;
        	Pcntr.Buf_Index[53]=1;
        	Pcntr.Buf_Index[56]=1;
        	Pcntr.Buf_Index[58]=1;
        

        
        	// The four colour 2 loops close a diamond. 78 steps by 20 to 138 and by 22 to 144; 138
        	// then steps by 22 to 204, and 144 steps by 20 to 204. The corners 78, 138, 144 and
        	// 204 are each written twice.
        	for(i=78;i<=138;i+=20)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
       	for(i=78;i<=144;i+=22)
        	{
              		 Pcntr.Buf_Index[i]=2;
        	}
        	for(i=138;i<=204;i+=22)
        	{
               		Pcntr.Buf_Index[i]=2;
        	}
        	for(i=144;i<=204;i+=20)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
               
                Pcntr.Buf_Index[220]=2;
                Pcntr.Buf_Index[223]=2;
                Pcntr.Buf_Index[179]=2;
                Pcntr.Buf_Index[141]=2;
                Pcntr.Buf_Index[95]=2;
                Pcntr.Buf_Index[52]=2;
                Pcntr.Buf_Index[55]=2;







        	// Colour 3 repeats the diamond idea from apex 57, but its sides are not closed. The
        	// step-22 side stops at 123, and the lower outline starts again at 137 and 165,
        	// meeting at 225.
        	for(i=57;i<=137;i+=20)
        	{
               		 Pcntr.Buf_Index[i]=3;
        	}
       	 	for(i=57;i<=123;i+=22)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
       		for(i=137;i<=225;i+=22)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        	for(i=165;i<=225;i+=20)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
               
                Pcntr.Buf_Index[222]=3;
                Pcntr.Buf_Index[162]=3;
                Pcntr.Buf_Index[140]=3;
                Pcntr.Buf_Index[142]=3;
                Pcntr.Buf_Index[120]=3;
                Pcntr.Buf_Index[94]=3;
                Pcntr.Buf_Index[54]=3;







        	// The colour 4 outline starts at apex 47 and ends at 215, where both lower loops
        	// finish (135 + 4 * 20 and 149 + 3 * 22).
        	for(i=47;i<=107;i+=20)
       	 	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	for(i=47;i<=135;i+=22)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	for(i=135;i<=215;i+=20)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	for(i=149;i<=215;i+=22)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
              
                Pcntr.Buf_Index[218]=4;
                Pcntr.Buf_Index[152]=4;
                Pcntr.Buf_Index[130]=4;
                Pcntr.Buf_Index[132]=4;
                Pcntr.Buf_Index[110]=4;
                Pcntr.Buf_Index[50]=4;
            





        	// Colours 5 and 6 are placed only as single cells. Their indexes are chosen so that
        	// they do not coincide with any earlier cell of this level.
        	Pcntr.Buf_Index[170]=5;
        	Pcntr.Buf_Index[192]=5;
        	Pcntr.Buf_Index[214]=5;
        	Pcntr.Buf_Index[216]=5;
        	Pcntr.Buf_Index[196]=5;
        	Pcntr.Buf_Index[177]=5;
        	Pcntr.Buf_Index[219]=5;
		Pcntr.Buf_Index[173]=5;
        	Pcntr.Buf_Index[151]=5;
        	Pcntr.Buf_Index[153]=5;
        	Pcntr.Buf_Index[129]=5;
        	Pcntr.Buf_Index[133]=5;
        	Pcntr.Buf_Index[109]=5;
        	Pcntr.Buf_Index[111]=5;
        	Pcntr.Buf_Index[86]=5;
        	Pcntr.Buf_Index[89]=5;
        	Pcntr.Buf_Index[93]=5;
        	Pcntr.Buf_Index[66]=5;
        	Pcntr.Buf_Index[70]=5;
        	Pcntr.Buf_Index[46]=5;
        	Pcntr.Buf_Index[48]=5;
		Pcntr.Buf_Index[51]=5;

        	Pcntr.Buf_Index[128]=6;
        	Pcntr.Buf_Index[150]=6;
        	Pcntr.Buf_Index[172]=6;
        	Pcntr.Buf_Index[194]=6;
        	Pcntr.Buf_Index[217]=6;
        	Pcntr.Buf_Index[174]=6;
        	Pcntr.Buf_Index[176]=6;
        	Pcntr.Buf_Index[154]=6;
        	Pcntr.Buf_Index[131]=6;
        	Pcntr.Buf_Index[134]=6;
        	Pcntr.Buf_Index[108]=6;
        	Pcntr.Buf_Index[112]=6;
        	Pcntr.Buf_Index[88]=6;
        	Pcntr.Buf_Index[90]=6;
        	Pcntr.Buf_Index[92]=6;
        	Pcntr.Buf_Index[68]=6;
        	Pcntr.Buf_Index[49]=6;

        
    
        	create_pole();
    	}

	/// <summary>
	/// Level 179 is the only level here with random colours. It fills the inner grid first and
	/// clears the border afterwards, and that order matters because the fill reaches border cells.
	/// </summary>
	void sc01_init_level_179()
    	{  
       		Pcntr.max_color=6;
        	// num_rassada_max is set only in this level among those shown. Its effect lies outside
        	// these methods.
        	Pcntr.num_rassada_max = 1;
        	// Random.Range with integer bounds excludes the upper bound, so each cell gets a
        	// colour from 1 to 6, which matches max_color. The loop writes the 115 even indexes
        	// from 22 to 250, that is, cells where row plus column is even.
        	for (i=22;i<=250;i+=2){Pcntr.Buf_Index[i]=Random.Range(1,7);}
        
        	// The four border loops zero column 0, column 20, row 12 and row 0, in that order. The
        	// fill above had already coloured ten border cells: 42, 84, 126, 168 and 210 in column
        	// 0, and 62, 104, 146, 188 and 230 in column 20. These loops empty them again, so
        	// moving the clearing before the fill would leave those cells coloured.
        	for (i=0;i<=252;i+=21){Pcntr.Buf_Index[i]=0;}
        	for (i=20;i<=272;i+=21){Pcntr.Buf_Index[i]=0;}
        	for (i=252;i<=272;i++){Pcntr.Buf_Index[i]=0;}
        	for (i=0;i<=20;i++){Pcntr.Buf_Index[i]=0;}
        
        
       		 create_pole();
    	}
  

	/// <summary>
	/// Level 180 draws V shapes. Two diagonals leave a shared apex, one stepping by 20 and one by
	/// 22. Most colours also get single cells near or between the arms.
	/// </summary>
	void sc01_init_level_180()
    	{
       		Pcntr.max_color=6;

        	// Colour 1 has two V's. From 131 the arms run to 191 and 197; from 57 they run to 117
        	// and 123. Cells 173 and 99 are then added in the middle row of each V, between the
        	// arms.
        	for(i=131;i<=191;i+=20)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
        	for(i=57;i<=117;i+=20)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
        	for(i=131;i<=197;i+=22)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
       		 for(i=57;i<=123;i+=22)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
        	Pcntr.Buf_Index[173]=1;
        	Pcntr.Buf_Index[99]=1;

        
        	for(i=141;i<=201;i+=20)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        	for(i=47;i<=107;i+=20)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        	for(i=141;i<=207;i+=22)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        	for(i=47;i<=113;i+=22)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        	Pcntr.Buf_Index[183]=2;
        	Pcntr.Buf_Index[89]=2;
        
        	// Colour 3 has apex 110, with arms 110 to 190 and 110 to 198. Cell 152 sits between
        	// them two rows below the apex.
        	for(i=110;i<=190;i+=20)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
       		 for(i=110;i<=198;i+=22)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
       		 Pcntr.Buf_Index[152]=3;
       		 Pcntr.Buf_Index[245]=3;
        	Pcntr.Buf_Index[225]=3;
        	Pcntr.Buf_Index[247]=3;
        
        	for(i=26;i<=106;i+=20)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	for(i=26;i<=114;i+=22)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	Pcntr.Buf_Index[235]=4;
        	Pcntr.Buf_Index[237]=4;
        	Pcntr.Buf_Index[215]=4;
        	Pcntr.Buf_Index[68]=4;
        
        	for(i=120;i<=200;i+=20)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        	for(i=120;i<=208;i+=22)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        	Pcntr.Buf_Index[234]=5;
        	Pcntr.Buf_Index[238]=5;
        	Pcntr.Buf_Index[214]=5;
        	Pcntr.Buf_Index[216]=5;
        	Pcntr.Buf_Index[194]=5;
        	Pcntr.Buf_Index[162]=5;

        	// The colour 6 V opens from 36 in row 1. The remaining single cells are in rows 9 to
        	// 11, next to the colour 5 cells set just above.
        	for(i=36;i<=116;i+=20)
        	{
             		   Pcntr.Buf_Index[i]=6;
        	}
        	for(i=36;i<=124;i+=22)
        	{
                	Pcntr.Buf_Index[i]=6;
        	}
        	Pcntr.Buf_Index[244]=6;
			Pcntr.Buf_Index[248]=6;
        		Pcntr.Buf_Index[224]=6;
        	Pcntr.Buf_Index[226]=6;
        	Pcntr.Buf_Index[204]=6;
        	Pcntr.Buf_Index[78]=6;
        
        
        

       		create_pole();
   	}
    

   	/// <summary>
   	/// Level 181 lays parallel diagonals of different colours next to each other. It has no border
   	/// clearing, so pieces start in row 0 and row 12.
   	/// </summary>
   	void sc01_init_level_181()
    	{
       		Pcntr.max_color=6;

        	// Each colour gets one step-20 diagonal starting in row 8, at columns 15 to 20 (183 to
        	// 188), and running five cells down to row 12. Colour 1 starts at 187 and ends at 267,
        	// column 15 of the bottom row.
        	for(i=187;i<=267;i+=20)
        	{
             		   Pcntr.Buf_Index[i]=1;
        	}
        	// The upper step-20 diagonals for colours 3, 1, 6 and 2 start at adjacent top-row
        	// cells 6, 7, 8 and 9. The step-22 diagonals for colours 6, 1 and 3 start at 10, 11
        	// and 12. Together they form bands of colour that slant in two directions from row 0.
        	for(i=7;i<=127;i+=20)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
        	for(i=11;i<=165;i+=22)
        	{
                	Pcntr.Buf_Index[i]=1;
        	}
        	Pcntr.Buf_Index[173]=1;
        	Pcntr.Buf_Index[213]=1;

        
        	for(i=185;i<=265;i+=20)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        	for(i=9;i<=129;i+=20)
        	{
                	Pcntr.Buf_Index[i]=2;
        	}
        	for(i=31;i<=163;i+=22)
        	{
                	Pcntr.Buf_Index[i]=2;
        	
        	}
        		Pcntr.Buf_Index[175]=2;
        		Pcntr.Buf_Index[215]=2;
        
        	for(i=188;i<=268;i+=20)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        	for(i=6;i<=126;i+=20)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
        	for(i=12;i<=166;i+=22)
        	{
                	Pcntr.Buf_Index[i]=3;
        	}
       		 Pcntr.Buf_Index[172]=3;
        	Pcntr.Buf_Index[212]=3;

        	for(i=184;i<=264;i+=20)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	for(i=30;i<=130;i+=20)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	for(i=52;i<=162;i+=22)
        	{
                	Pcntr.Buf_Index[i]=4;
        	}
        	Pcntr.Buf_Index[176]=4;
        	Pcntr.Buf_Index[216]=4;

        	for(i=183;i<=263;i+=20)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        	for(i=51;i<=131;i+=20)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        	for(i=73;i<=161;i+=22)
        	{
                	Pcntr.Buf_Index[i]=5;
        	}
        	Pcntr.Buf_Index[177]=5;
        	Pcntr.Buf_Index[217]=5;

        	for(i=186;i<=266;i+=20)
        	{
                	Pcntr.Buf_Index[i]=6;
        	}
        	for(i=8;i<=128;i+=20)
        	{
                	Pcntr.Buf_Index[i]=6;
        	}
        	for(i=10;i<=164;i+=22)
        	{
                	Pcntr.Buf_Index[i]=6;
        	}
       		 Pcntr.Buf_Index[174]=6;
        	Pcntr.Buf_Index[214]=6;

        

       		create_pole();
   	}
  
  	/// <summary>
  	/// Level 182 marks occupied cells with a placeholder, clears rows and borders, and then gives
  	/// every remaining marked cell a random colour.
  	/// </summary>
  	void sc01_init_level_182()
   	{  
        
         	Pcntr.max_color=6;

        	// The value 1 acts only as a non-zero marker. The loop at the end replaces it with a
        	// random colour.
        	for (i=22;i<=250;i+=2){Pcntr.Buf_Index[i]=1;}
        
       		// As in level 179, these loops zero the outer columns and rows. In this level that
       		// clears the marked cells in columns 0 and 20.
       		for (i=0;i<=252;i+=21){Pcntr.Buf_Index[i]=0;}
       		 for (i=20;i<=272;i+=21){Pcntr.Buf_Index[i]=0;}
       		 for (i=252;i<=272;i++){Pcntr.Buf_Index[i]=0;}

       		 for (i=0;i<=20;i++){Pcntr.Buf_Index[i]=0;}
       		 // These loops clear all of rows 8, 6 and 4 (168 / 21 = 8, 126 / 21 = 6, 84 / 21 = 4).
       		 // The pieces that remain sit in rows 1 to 3, 5, 7 and 9 to 11.
       		 for (i=168;i<=188;i++){Pcntr.Buf_Index[i]=0;}
       		 for (i=126;i<=146;i++){Pcntr.Buf_Index[i]=0;}
       		 for (i=84;i<=104;i++){Pcntr.Buf_Index[i]=0;}
        
        	// This pass covers the whole array, indexes 0 to 272. Only non-zero cells are
        	// recoloured, so every cleared cell stays empty. Random.Range(1, 7) never returns 0,
        	// so no marked cell ends up empty.
        	for (i=0;i<=272;i++){
                if(Pcntr.Buf_Index[i]!=0)Pcntr.Buf_Index[i]=Random.Range(1,7);
        	}


       		create_pole();
   	}

    /// <summary>
    /// Level 183 draws three diagonals from each corner and alternating runs across the middle
    /// rows. It then empties the two outermost cells of every corner diagonal.
    /// </summary>
    void sc01_init_level_183()
    {
        Pcntr.max_color = 6;

        for (i = 194; i <= 254; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 204; i <= 270; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 18; i <= 78; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 2; i <= 68; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }

        // Colour 2 and colour 6 share rows 2 to 5 and 7 to 10 on opposite parity. For example, row
        // 10 gets colour 2 at 218, 220 and 222 and colour 6 at 219 and 221, so the colours
        // alternate cell by cell.
        for (i = 218; i <= 222; i += 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 196; i <= 202; i += 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 174; i <= 182; i += 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 90; i <= 98; i += 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 70; i <= 76; i += 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 50; i <= 54; i += 2)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        Pcntr.Buf_Index[240] = 2;
        Pcntr.Buf_Index[242] = 2;
        Pcntr.Buf_Index[30] = 2;
        Pcntr.Buf_Index[32] = 2;

        // Colours 1, 3 and 4 each draw four corner diagonals. The one from 0 steps by 22 through
        // 22, 44, 66 and 88, and the one from 172 steps by 20 down to 252.
        for (i = 173; i <= 253; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 183; i <= 271; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 19; i <= 99; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 1; i <= 89; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }


        for (i = 197; i <= 201; i += 2)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 175; i <= 181; i += 2)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 153; i <= 161; i += 2)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 111; i <= 119; i += 2)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 91; i <= 97; i += 2)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 71; i <= 75; i += 2)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        Pcntr.Buf_Index[219] = 6;
        Pcntr.Buf_Index[221] = 6;
        Pcntr.Buf_Index[241] = 6;
        Pcntr.Buf_Index[51] = 6;
        Pcntr.Buf_Index[53] = 6;
        Pcntr.Buf_Index[31] = 6;

        for (i = 172; i <= 252; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 184; i <= 272; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 20; i <= 100; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 0; i <= 88; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }


        // Row 6 alternates across columns 1 to 19. Even indexes 128 to 144 get colour 4 and odd
        // indexes 127 to 145 get colour 5, giving 9 fours and 10 fives.
        for (i = 128; i <= 144; i += 2)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 127; i <= 145; i += 2)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        Pcntr.Buf_Index[151] = 5;
        Pcntr.Buf_Index[163] = 5;
        Pcntr.Buf_Index[109] = 5;
        Pcntr.Buf_Index[121] = 5;
        // These 24 zeros remove exactly the first two cells of each of the twelve corner
        // diagonals. For example, colour 4's run from 0 loses 0 and 22, and colour 1's run from
        // 204 loses 248 and 270. The zeros must stay after the colour loops, or those loops would
        // write the cells back.
        Pcntr.Buf_Index[252] = 0;
        Pcntr.Buf_Index[253] = 0;
        Pcntr.Buf_Index[254] = 0;
        Pcntr.Buf_Index[270] = 0;
        Pcntr.Buf_Index[271] = 0;
        Pcntr.Buf_Index[272] = 0;
        Pcntr.Buf_Index[18] = 0;
        Pcntr.Buf_Index[19] = 0;
        Pcntr.Buf_Index[20] = 0;
        Pcntr.Buf_Index[0] = 0;
        Pcntr.Buf_Index[1] = 0;
        Pcntr.Buf_Index[2] = 0;
        Pcntr.Buf_Index[232] = 0;
        Pcntr.Buf_Index[233] = 0;
        Pcntr.Buf_Index[234] = 0;
        Pcntr.Buf_Index[248] = 0;
        Pcntr.Buf_Index[249] = 0;
        Pcntr.Buf_Index[250] = 0;
        Pcntr.Buf_Index[22] = 0;
        Pcntr.Buf_Index[23] = 0;
        Pcntr.Buf_Index[24] = 0;
        Pcntr.Buf_Index[38] = 0;
        Pcntr.Buf_Index[39] = 0;
        Pcntr.Buf_Index[40] = 0;




        create_pole();
    }

    /// <summary>
    /// Level 184 stacks nested V shapes with their apexes in column 10, one per row from row 2 to
    /// row 6. It adds fans of diagonals from the top row and rings of single cells around index
    /// 199.
    /// </summary>
    void sc01_init_level_184()
    {
        Pcntr.max_color = 6;

        for (i = 206; i <= 266; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        // The colour 1 apex is 52 (row 2, column 10). Its arms run to 192 and 206 in row 9. From
        // there the loops at 192 and 206 continue down to 258 and 266 in row 12.
        for (i = 52; i <= 192; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 192; i <= 258; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 52; i <= 206; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        Pcntr.Buf_Index[220] = 1;
        Pcntr.Buf_Index[200] = 1;
        Pcntr.Buf_Index[198] = 1;
        Pcntr.Buf_Index[178] = 1;
        Pcntr.Buf_Index[42] = 1;
        Pcntr.Buf_Index[22] = 1;
        Pcntr.Buf_Index[62] = 1;
        Pcntr.Buf_Index[40] = 1;
        Pcntr.Buf_Index[18] = 1;
        Pcntr.Buf_Index[2] = 1;

        // Colour 2 closes a diamond from apex 136 (row 6). The arms reach 196 (136 + 3 * 20) and
        // 202 (136 + 3 * 22), and then meet at 262 (196 + 3 * 22 = 202 + 3 * 20). The centre of
        // this diamond is 199.
        for (i = 136; i <= 202; i += 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 196; i <= 262; i += 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 16; i <= 104; i += 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 136; i <= 196; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 202; i <= 262; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        // The colour 2 diagonal from 6 is one of the step-20 lines that leave the top row at
        // columns 3 to 7, one per colour. Index 0 gets colour 2 as a single corner cell.
        for (i = 6; i <= 126; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        Pcntr.Buf_Index[0] = 2;

        for (i = 194; i <= 260; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 94; i <= 204; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 14; i <= 146; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 94; i <= 194; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 204; i <= 264; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 5; i <= 105; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 193; i <= 259; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 73; i <= 205; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 15; i <= 125; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 73; i <= 193; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 205; i <= 265; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 4; i <= 84; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        // Cell 199 (row 9, column 10) is the centre of the colour 2 diamond. Colour 1 cells at
        // 178, 198, 200 and 220 and colour 6 cells at 157, 177, 179, 197, 201, 219, 221 and 241
        // surround it.
        Pcntr.Buf_Index[199] = 4;

        for (i = 195; i <= 261; i += 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 115; i <= 203; i += 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 13; i <= 167; i += 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 115; i <= 195; i += 20)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 203; i <= 263; i += 20)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 3; i <= 63; i += 20)
        {
            Pcntr.Buf_Index[i] = 5;
        }

        // Colour 6 has the step-20 line from 7 and the step-22 line from 17. The step-22 lines
        // from 13 to 17 complete the second top-row fan, and colour 1's cell 18 is next to the
        // last of them.
        for (i = 7; i <= 147; i += 20)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 17; i <= 83; i += 22)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        Pcntr.Buf_Index[241] = 6;
        Pcntr.Buf_Index[219] = 6;
        Pcntr.Buf_Index[221] = 6;
        Pcntr.Buf_Index[201] = 6;
        Pcntr.Buf_Index[197] = 6;
        Pcntr.Buf_Index[177] = 6;
        Pcntr.Buf_Index[179] = 6;
        Pcntr.Buf_Index[157] = 6;




        create_pole();
    }

    /// <summary>
    /// Level 185 pairs a step-22 diagonal with a step-20 diagonal that starts 12 columns to its
    /// right. Each pair converges, so most colours form nested V or X outlines.
    /// </summary>
    void sc01_init_level_185()
    {
        Pcntr.max_color = 6;

        // The colour 1 diagonals from 88 (step 22) and from 100 (step 20) meet at 220, because 88
        // + 6 * 22 = 100 + 6 * 20 = 220. The other two loops add the outer arms ending at 168 and
        // 188.
        for (i = 88; i <= 220; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 100; i <= 188; i += 22)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 88; i <= 168; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        for (i = 100; i <= 220; i += 20)
        {
            Pcntr.Buf_Index[i] = 1;
        }
        Pcntr.Buf_Index[234] = 1;
        Pcntr.Buf_Index[236] = 1;
        Pcntr.Buf_Index[246] = 1;
        Pcntr.Buf_Index[248] = 1;
        Pcntr.Buf_Index[214] = 1;
        Pcntr.Buf_Index[52] = 1;

        for (i = 67; i <= 199; i += 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 79; i <= 167; i += 22)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 67; i <= 147; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        for (i = 79; i <= 199; i += 20)
        {
            Pcntr.Buf_Index[i] = 2;
        }
        Pcntr.Buf_Index[233] = 2;
        Pcntr.Buf_Index[237] = 2;
        Pcntr.Buf_Index[213] = 2;
        Pcntr.Buf_Index[215] = 2;
        Pcntr.Buf_Index[193] = 2;
        Pcntr.Buf_Index[205] = 2;
        Pcntr.Buf_Index[225] = 2;
        Pcntr.Buf_Index[227] = 2;
        Pcntr.Buf_Index[245] = 2;
        Pcntr.Buf_Index[249] = 2;
        Pcntr.Buf_Index[32] = 2;
        Pcntr.Buf_Index[54] = 2;
        Pcntr.Buf_Index[74] = 2;

        // Colour 3 builds two such crossings, one in the upper half and one in the lower half. In
        // the upper one, 25 + 6 * 22 and 37 + 6 * 20 both give 157. The lower step-22 loop from
        // 163 ends at 251, which is column 20 of row 11; no border clearing removes it in this
        // level.
        for (i = 151; i <= 231; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 163; i <= 243; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 25; i <= 105; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 37; i <= 157; i += 20)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 151; i <= 239; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 163; i <= 251; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 25; i <= 157; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }
        for (i = 37; i <= 125; i += 22)
        {
            Pcntr.Buf_Index[i] = 3;
        }

        for (i = 109; i <= 189; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 121; i <= 241; i += 20)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 109; i <= 241; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        for (i = 121; i <= 209; i += 22)
        {
            Pcntr.Buf_Index[i] = 4;
        }
        Pcntr.Buf_Index[235] = 4;
        Pcntr.Buf_Index[247] = 4;
        Pcntr.Buf_Index[72] = 4;
        Pcntr.Buf_Index[50] = 4;
        Pcntr.Buf_Index[30] = 4;

        for (i = 172; i <= 238; i += 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 184; i <= 250; i += 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 58; i <= 146; i += 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 46; i <= 178; i += 22)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 172; i <= 232; i += 20)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 184; i <= 244; i += 20)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 46; i <= 126; i += 20)
        {
            Pcntr.Buf_Index[i] = 5;
        }
        for (i = 58; i <= 178; i += 20)
        {
            Pcntr.Buf_Index[i] = 5;
        }

        // In colour 6 the step-22 loop from 130 and the step-20 loop from 142 end at 240 and 242,
        // so these lines do not share an end cell. The single cells 31, 51, 53 and 73 form a small
        // cluster near the top.
        for (i = 130; i <= 240; i += 22)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 142; i <= 230; i += 22)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 130; i <= 210; i += 20)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        for (i = 142; i <= 242; i += 20)
        {
            Pcntr.Buf_Index[i] = 6;
        }
        Pcntr.Buf_Index[31] = 6;
        Pcntr.Buf_Index[51] = 6;
        Pcntr.Buf_Index[53] = 6;
        Pcntr.Buf_Index[73] = 6;
        // create_pole runs after every colour is placed, as in the other levels.
        create_pole();
    }
}
