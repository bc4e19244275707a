/*
 * Builds the board for one minigame level. sc01_new_level picks a level method from Pcntr.level.
 * That method writes colour codes into the controller's Buf_Index array and then calls
 * create_pole, which turns each cell coded 1 to 7 or 9 into a hidden piece. All board state lives
 * on the sc01_control_class fetched from ObjCtrlMinigame in Start, so Start must have run before a
 * level is built. The field i is the loop counter for both the level methods and create_pole,
 * which is why create_pole sets it back to 0 before walking cells 0 to 272. Every piece is cloned
 * from fishka_temp_01, coloured through element_color_control_class and given its cell position,
 * its array index and the controller and effect objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class sc01_init_class : MonoBehaviour {
    /// <summary>
    /// fishka_temp_01 is the template create_pole clones for every ball and brick. Each clone must
    /// carry element_color_control_class and sc01_fishka_main_class, because both are fetched with
    /// GetComponent on it.
    /// </summary>
    public GameObject fishka_temp_01, fishka_temp_09;
    /// <summary>
    /// Controller component looked up in Start. Its level number, Buf_Index, mas_fishka, coordinate
    /// tables and sprites are the shared state that every method here reads or writes.
    /// </summary>
    sc01_control_class Pcntr;
    /// <summary>
    /// Scene object that must carry sc01_control_class; create_pole also hands this same object to
    /// every piece it creates.
    /// </summary>
    public GameObject ObjCtrlMinigame;
    /// <summary>
    /// svet_temp, svet_red_temp and effect_obj are used here only to be copied onto each created
    /// piece in create_pole.
    /// </summary>
    public GameObject svet_temp;
    public GameObject svet_red_temp;
    public GameObject effect_obj;
    /// <summary>
    /// The level methods and create_pole share this counter, so each loop sets its own start value.
    /// A level method leaves it past its last bound, which is why create_pole resets it to 0 before
    /// its own walk.
    /// </summary>
    int i;
    int x, y;
    /// <summary>
    /// Looks up the controller once. Every other method reads Pcntr, so calling sc01_new_level
    /// before Start has run would find it null and throw a NullReferenceException.
    /// </summary>
    void Start () {
        Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class> ();
    }
    /// <summary>
    /// Runs the builder that matches Pcntr.level. Levels 1 to 6 here each end by calling
    /// create_pole, so this method does not call it itself. A level outside 1 to 190 matches no
    /// case, so nothing is written and no piece is created.
    /// </summary>
    public void sc01_new_level () { //создание нового уровня
        switch (Pcntr.level) { //в зависимости от текущего уровня выбираем буфер конфигурации
            case 1:
                sc01_init_level_01 ();
                break;
            case 2:
                sc01_init_level_02 ();
                break;
            case 3:
                sc01_init_level_03 ();
                break;
            case 4:
                sc01_init_level_04 ();
                break;
            case 5:
                sc01_init_level_05 ();
                break;
            case 6:
                sc01_init_level_06 ();
                break;
            case 7:
                sc01_init_level_07 ();
                break;
            case 8:
                sc01_init_level_08 ();
                break;
            case 9:
                sc01_init_level_09 ();
                break;
            case 10:
                sc01_init_level_10 ();
                break;
            case 11:
                sc01_init_level_11 ();
                break;
            case 12:
                sc01_init_level_12 ();
                break;
            case 13:
                sc01_init_level_13 ();
                break;
            case 14:
                sc01_init_level_14 ();
                break;
            case 15:
                sc01_init_level_15 ();
                break;
            case 16:
                sc01_init_level_16 ();
                break;
            case 17:
                sc01_init_level_17 ();
                break;
            case 18:
                sc01_init_level_18 ();
                break;
            case 19:
                sc01_init_level_19 ();
                break;
            case 20:
                sc01_init_level_20 ();
                break;
            case 21:
                sc01_init_level_21 ();
                break;
            case 22:
                sc01_init_level_22 ();
                break;
            case 23:
                sc01_init_level_23 ();
                break;
            case 24:
                sc01_init_level_24 ();
                break;
            case 25:
                sc01_init_level_25 ();
                break;
            case 26:
                sc01_init_level_26 ();
                break;
            case 27:
                sc01_init_level_27 ();
                break;
            case 28:
                sc01_init_level_28 ();
                break;
            case 29:
                sc01_init_level_29 ();
                break;
            case 30:
                sc01_init_level_30 ();
                break;
            case 31:
                sc01_init_level_31 ();
                break;
            case 32:
                sc01_init_level_32 ();
                break;
            case 33:
                sc01_init_level_33 ();
                break;
            case 34:
                sc01_init_level_34 ();
                break;
            case 35:
                sc01_init_level_35 ();
                break;
            case 36:
                sc01_init_level_36 ();
                break;
            case 37:
                sc01_init_level_37 ();
                break;
            case 38:
                sc01_init_level_38 ();
                break;
            case 39:
                sc01_init_level_39 ();
                break;
            case 40:
                sc01_init_level_40 ();
                break;
            case 41:
                sc01_init_level_41 ();
                break;
            case 42:
                sc01_init_level_42 ();
                break;
            case 43:
                sc01_init_level_43 ();
                break;
            case 44:
                sc01_init_level_44 ();
                break;
            case 45:
                sc01_init_level_45 ();
                break;
            case 46:
                sc01_init_level_46 ();
                break;
            case 47:
                sc01_init_level_47 ();
                break;
            case 48:
                sc01_init_level_48 ();
                break;
            case 49:
                sc01_init_level_49 ();
                break;
            case 50:
                sc01_init_level_50 ();
                break;
            case 51:
                sc01_init_level_51 ();
                break;
            case 52:
                sc01_init_level_52 ();
                break;
            case 53:
                sc01_init_level_53 ();
                break;
            case 54:
                sc01_init_level_54 ();
                break;
            case 55:
                sc01_init_level_55 ();
                break;
            case 56:
                sc01_init_level_56 ();
                break;
            case 57:
                sc01_init_level_57 ();
                break;
            case 58:
                sc01_init_level_58 ();
                break;
            case 59:
                sc01_init_level_59 ();
                break;
            case 60:
                sc01_init_level_60 ();
                break;
            case 61:
                sc01_init_level_61 ();
                break;
            case 62:
                sc01_init_level_62 ();
                break;
            case 63:
                sc01_init_level_63 ();
                break;
            case 64:
                sc01_init_level_64 ();
                break;
            case 65:
                sc01_init_level_65 ();
                break;
            case 66:
                sc01_init_level_66 ();
                break;
            case 67:
                sc01_init_level_67 ();
                break;
            case 68:
                sc01_init_level_68 ();
                break;
            case 69:
                sc01_init_level_69 ();
                break;
            case 70:
                sc01_init_level_70 ();
                break;
            case 71:
                sc01_init_level_71 ();
                break;
            case 72:
                sc01_init_level_72 ();
                break;
            case 73:
                sc01_init_level_73 ();
                break;
            case 74:
                sc01_init_level_74 ();
                break;
            case 75:
                sc01_init_level_75 ();
                break;
            case 76:
                sc01_init_level_76 ();
                break;
            case 77:
                sc01_init_level_77 ();
                break;
            case 78:
                sc01_init_level_78 ();
                break;
            case 79:
                sc01_init_level_79 ();
                break;
            case 80:
                sc01_init_level_80 ();
                break;
            case 81:
                sc01_init_level_81 ();
                break;
            case 82:
                sc01_init_level_82 ();
                break;
            case 83:
                sc01_init_level_83 ();
                break;
            case 84:
                sc01_init_level_84 ();
                break;
            case 85:
                sc01_init_level_85 ();
                break;
            case 86:
                sc01_init_level_86 ();
                break;
            case 87:
                sc01_init_level_87 ();
                break;
            case 88:
                sc01_init_level_88 ();
                break;
            case 89:
                sc01_init_level_89 ();
                break;
            case 90:
                sc01_init_level_90 ();
                break;
            case 91:
                sc01_init_level_91 ();
                break;
            case 92:
                sc01_init_level_92 ();
                break;
            case 93:
                sc01_init_level_93 ();
                break;
            case 94:
                sc01_init_level_94 ();
                break;
            case 95:
                sc01_init_level_95 ();
                break;
            case 96:
                sc01_init_level_96 ();
                break;
            case 97:
                sc01_init_level_97 ();
                break;
            case 98:
                sc01_init_level_98 ();
                break;
            case 99:
                sc01_init_level_99 ();
                break;
            case 100:
                sc01_init_level_100 ();
                break;
            case 101:
                sc01_init_level_101 ();
                break;
            case 102:
                sc01_init_level_102 ();
                break;
            case 103:
                sc01_init_level_103 ();
                break;
            case 104:
                sc01_init_level_104 ();
                break;
            case 105:
                sc01_init_level_105 ();
                break;
            case 106:
                sc01_init_level_106 ();
                break;
            case 107:
                sc01_init_level_107 ();
                break;
            case 108:
                sc01_init_level_108 ();
                break;
            case 109:
                sc01_init_level_109 ();
                break;
            case 110:
                sc01_init_level_110 ();
                break;
            case 111:
                sc01_init_level_111 ();
                break;
            case 112:
                sc01_init_level_112 ();
                break;
            case 113:
                sc01_init_level_113 ();
                break;
            case 114:
                sc01_init_level_114 ();
                break;
            case 115:
                sc01_init_level_115 ();
                break;
            case 116:
                sc01_init_level_116 ();
                break;
            case 117:
                sc01_init_level_117 ();
                break;
            case 118:
                sc01_init_level_118 ();
                break;
            case 119:
                sc01_init_level_119 ();
                break;
            case 120:
                sc01_init_level_120 ();
                break;
            case 121:
                sc01_init_level_121 ();
                break;
            case 122:
                sc01_init_level_122 ();
                break;
            case 123:
                sc01_init_level_123 ();
                break;
            case 124:
                sc01_init_level_124 ();
                break;
            case 125:
                sc01_init_level_125 ();
                break;
            case 126:
                sc01_init_level_126 ();
                break;
            case 127:
                sc01_init_level_127 ();
                break;
            case 128:
                sc01_init_level_128 ();
                break;
            case 129:
                sc01_init_level_129 ();
                break;
            case 130:
                sc01_init_level_130 ();
                break;
            case 131:
                sc01_init_level_131 ();
                break;
            case 132:
                sc01_init_level_132 ();
                break;
            case 133:
                sc01_init_level_133 ();
                break;
            case 134:
                sc01_init_level_134 ();
                break;
            case 135:
                sc01_init_level_135 ();
                break;
            case 136:
                sc01_init_level_136 ();
                break;
            case 137:
                sc01_init_level_137 ();
                break;
            case 138:
                sc01_init_level_138 ();
                break;
            case 139:
                sc01_init_level_139 ();
                break;
            case 140:
                sc01_init_level_140 ();
                break;
            case 141:
                sc01_init_level_141 ();
                break;
            case 142:
                sc01_init_level_142 ();
                break;
            case 143:
                sc01_init_level_143 ();
                break;
            case 144:
                sc01_init_level_144 ();
                break;
            case 145:
                sc01_init_level_145 ();
                break;
            case 146:
                sc01_init_level_146 ();
                break;
            case 147:
                sc01_init_level_147 ();
                break;
            case 148:
                sc01_init_level_148 ();
                break;
            case 149:
                sc01_init_level_149 ();
                break;
            case 150:
                sc01_init_level_150 ();
                break;
            case 151:
                sc01_init_level_151 ();
                break;
            case 152:
                sc01_init_level_152 ();
                break;
            case 153:
                sc01_init_level_153 ();
                break;
            case 154:
                sc01_init_level_154 ();
                break;
            case 155:
                sc01_init_level_155 ();
                break;
            case 156:
                sc01_init_level_156 ();
                break;
            case 157:
                sc01_init_level_157 ();
                break;
            case 158:
                sc01_init_level_158 ();
                break;
            case 159:
                sc01_init_level_159 ();
                break;
            case 160:
                sc01_init_level_160 ();
                break;
            case 161:
                sc01_init_level_161 ();
                break;
            case 162:
                sc01_init_level_162 ();
                break;
            case 163:
                sc01_init_level_163 ();
                break;
            case 164:
                sc01_init_level_164 ();
                break;
            case 165:
                sc01_init_level_165 ();
                break;
            case 166:
                sc01_init_level_166 ();
                break;
            case 167:
                sc01_init_level_167 ();
                break;
            case 168:
                sc01_init_level_168 ();
                break;
            case 169:
                sc01_init_level_169 ();
                break;
            case 170:
                sc01_init_level_170 ();
                break;
            case 171:
                sc01_init_level_171 ();
                break;
            case 172:
                sc01_init_level_172 ();
                break;
            case 173:
                sc01_init_level_173 ();
                break;
            case 174:
                sc01_init_level_174 ();
                break;
            case 175:
                sc01_init_level_175 ();
                break;
            case 176:
                sc01_init_level_176 ();
                break;
            case 177:
                sc01_init_level_177 ();
                break;
            case 178:
                sc01_init_level_178 ();
                break;
            case 179:
                sc01_init_level_179 ();
                break;
            case 180:
                sc01_init_level_180 ();
                break;
            case 181:
                sc01_init_level_181 ();
                break;
            case 182:
                sc01_init_level_182 ();
                break;
            case 183:
                sc01_init_level_183 ();
                break;
            case 184:
                sc01_init_level_184 ();
                break;
            case 185:
                sc01_init_level_185 ();
                break;
            case 186:
                sc01_init_level_186 ();
                break;
            case 187:
                sc01_init_level_187 ();
                break;
            case 188:
                sc01_init_level_188 ();
                break;
            case 189:
                sc01_init_level_189 ();
                break;
            case 190:
                sc01_init_level_190 ();
                break;
        }
    }
    /// <summary>
    /// Creates the piece objects from Buf_Index as the level method left it. The codes are read
    /// only; this method never clears or rewrites Buf_Index.
    /// </summary>
    public void create_pole () {
        //создаём все элементы поля и инициализируем их
        i = 0;
        // Walks all 273 cells, 0 to 272. Buf_Index, mas_fishka, Xpos_kletka and Ypos_kletka each
        // need at least 273 elements, or indexing fails. i was set to 0 just above because the
        // level method leaves it past its own bounds.
        while (i <= 272) {
            // Code 0 matches no case and creates nothing, so empty cells get no object.
            switch (Pcntr.Buf_Index[i]) {
                // mas_sprite is indexed by the code itself, so codes 1 to 7 need mas_sprite
                // entries up to index 7. For example, code 2 clones the template and sets
                // En_color_elem.green with mas_sprite[2].
                case 1: //создаём жёлтый шарик
                    Pcntr.mas_fishka[i] = Instantiate (fishka_temp_01) as GameObject;
                    Pcntr.mas_fishka[i].GetComponent<element_color_control_class> ().SetColorElement (En_color_elem.yellow, Pcntr.mas_sprite[1]);
                    break;
                case 2: //создаём зелёный шарик
                    Pcntr.mas_fishka[i] = Instantiate (fishka_temp_01) as GameObject;
                    Pcntr.mas_fishka[i].GetComponent<element_color_control_class> ().SetColorElement (En_color_elem.green, Pcntr.mas_sprite[2]);
                    break;
                case 3: //создаём красный шарик
                    Pcntr.mas_fishka[i] = Instantiate (fishka_temp_01) as GameObject;
                    Pcntr.mas_fishka[i].GetComponent<element_color_control_class> ().SetColorElement (En_color_elem.red, Pcntr.mas_sprite[3]);
                    break;
                case 4: //создаём синий шарик
                    Pcntr.mas_fishka[i] = Instantiate (fishka_temp_01) as GameObject;
                    Pcntr.mas_fishka[i].GetComponent<element_color_control_class> ().SetColorElement (En_color_elem.blue, Pcntr.mas_sprite[4]);
                    break;
                case 5: //создаём фиолетовый шарик
                    Pcntr.mas_fishka[i] = Instantiate (fishka_temp_01) as GameObject;
                    Pcntr.mas_fishka[i].GetComponent<element_color_control_class> ().SetColorElement (En_color_elem.purple, Pcntr.mas_sprite[5]);
                    break;
                case 6: //создаём оранжевый шарик
                    Pcntr.mas_fishka[i] = Instantiate (fishka_temp_01) as GameObject;
                    Pcntr.mas_fishka[i].GetComponent<element_color_control_class> ().SetColorElement (En_color_elem.orange, Pcntr.mas_sprite[6]);
                    break;
                case 7: //создаём розовый шарик
                    Pcntr.mas_fishka[i] = Instantiate (fishka_temp_01) as GameObject;
                    Pcntr.mas_fishka[i].GetComponent<element_color_control_class> ().SetColorElement (En_color_elem.pink, Pcntr.mas_sprite[7]);
                    break;
                // Code 9 clones the same template as the balls but passes Pcntr.kirpich as the
                // sprite, with En_color_elem.pink. None of levels 1 to 6 writes code 9.
                case 9: //создаем кирпичик
                    Pcntr.mas_fishka[i] = Instantiate (fishka_temp_01) as GameObject;
                    Pcntr.mas_fishka[i].GetComponent<element_color_control_class> ().SetColorElement (En_color_elem.pink, Pcntr.kirpich);
                    break;
            }
            // Runs after the switch because it uses the object the switch has just stored in
            // mas_fishka[i]. Only non-zero cells are set up.
            if (Pcntr.Buf_Index[i] != 0) {
                // Each piece gets the same controller object and the same light and effect objects
                // this component holds. GetComponent looks up sc01_fishka_main_class again on the
                // same clone for each of these assignments.
                Pcntr.mas_fishka[i].GetComponent<sc01_fishka_main_class> ().ObjCtrlMinigame = ObjCtrlMinigame;
                Pcntr.mas_fishka[i].GetComponent<sc01_fishka_main_class> ().svet_temp = svet_temp;
                Pcntr.mas_fishka[i].GetComponent<sc01_fishka_main_class> ().svet_red_temp = svet_red_temp;
                Pcntr.mas_fishka[i].GetComponent<sc01_fishka_main_class> ().effect_obj = effect_obj;
                // The position comes from the coordinate tables at the same index, with z fixed at
                // 185. For example, cell 45 goes to (Xpos_kletka[45], Ypos_kletka[45], 185).
                Pcntr.mas_fishka[i].transform.position = new Vector3 (Pcntr.Xpos_kletka[i], Pcntr.Ypos_kletka[i], 185.0f);
                // Set to 0 for every piece whatever its Buf_Index code. The colour chosen in the
                // switch is held by element_color_control_class, not by this field.
                Pcntr.mas_fishka[i].GetComponent<sc01_fishka_main_class> ().color_index = 0; //присваиваем точке индекс цвета 0 - бесцветный шарик
                // Every created piece starts inactive, and nothing in create_pole activates it
                // again.
                Pcntr.mas_fishka[i].SetActive (false); //при этом скрывает их
                // Records i, so the piece in cell 45 carries 45, matching both its mas_fishka slot
                // and its coordinate entries.
                Pcntr.mas_fishka[i].GetComponent<sc01_fishka_main_class> ().fishka_number = i; //присваиваем каждому объекту соответствующий ему номер в массиве шаров
            }
            i++;
        }
    }
    /// <summary>
    /// Writes codes 1 and 2 with loops stepping by 22 or 20 plus single cells, takes two overlapped
    /// cells back out, then builds the pieces. The method writes only these cells, so every other
    /// index keeps whatever Buf_Index held when it was called.
    /// </summary>
    void sc01_init_level_01 () {
        // Levels 1 to 6 each set 2 here, and each of them writes only codes 1 and 2, apart from
        // zeros in level 6.
        Pcntr.max_color = 2; //максимальный цвет шара
        // Starting at 22 and stepping 22 gives 22, 44, 66, 88, 110, 132, 154, 176, 198, 220. The
        // next value, 242, fails the bound, so ten cells get code 1.
        i = 22;
        while (i <= 220) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }
        i = 46;
        while (i <= 112) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }

        // Gives 52, 74, 96, 118 and so on up to 250. 118 is reached again by the step-20 loop from
        // 58 (58, 78, 98, 118), which writes the same code 1 again.
        i = 52;
        while (i <= 250) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }

        // Starts on 52 again, which the previous loop already set; writing the same code twice
        // changes nothing. It continues 72, 92, 112, 132 and so on up to 232.
        i = 52;
        while (i <= 232) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }

        i = 58;
        while (i <= 118) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }

        i = 40;
        while (i <= 220) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }

        // Single code 1 cells that none of the loops above reach.
        Pcntr.Buf_Index[224] = 1;
        Pcntr.Buf_Index[226] = 1;
        Pcntr.Buf_Index[204] = 1;
        Pcntr.Buf_Index[182] = 1;
        Pcntr.Buf_Index[216] = 1;
        Pcntr.Buf_Index[214] = 1;
        Pcntr.Buf_Index[194] = 1;
        Pcntr.Buf_Index[174] = 1;
        Pcntr.Buf_Index[48] = 1;
        Pcntr.Buf_Index[56] = 1;

        // From here on code 2 is written. In this level every code 1 write lands on an even index
        // and every code 2 write on an odd one, so no later write replaces a code 1 cell.
        i = 23;
        while (i <= 199) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }
        i = 73;
        while (i <= 233) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        // The loop just above passes through 133 (73, 93, 113, 133, ...), so this write must come
        // after it. Moving it earlier would leave 133 filled.
        Pcntr.Buf_Index[133] = 0;
        i = 73;
        while (i <= 249) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }

        i = 39;
        while (i <= 199) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }
        // 139 is reached by both the step-22 loop from 73 (73, 95, 117, 139) and the step-20 loop
        // from 39 (39, 59, 79, 99, 119, 139), so this clear has to follow both loops.
        Pcntr.Buf_Index[139] = 0;
        Pcntr.Buf_Index[215] = 2;
        Pcntr.Buf_Index[195] = 2;
        Pcntr.Buf_Index[155] = 2;
        Pcntr.Buf_Index[177] = 2;
        Pcntr.Buf_Index[203] = 2;
        Pcntr.Buf_Index[225] = 2;
        Pcntr.Buf_Index[141] = 2;
        Pcntr.Buf_Index[131] = 2;
        Pcntr.Buf_Index[117] = 2;
        Pcntr.Buf_Index[77] = 2;
        Pcntr.Buf_Index[57] = 2;
        Pcntr.Buf_Index[47] = 2;
        Pcntr.Buf_Index[69] = 2;

        // Called only after all writes above, because it reads Buf_Index as it stands at this
        // point.
        create_pole ();
    }

    /// <summary>
    /// Code 1 goes only on odd indices and code 2 only on even ones, so no cell changes code
    /// between loops. Code 2 cells 90, 132 and 182 are each reached by two loops and simply get the
    /// same value twice.
    /// </summary>
    void sc01_init_level_02 () { //линия
        Pcntr.max_color = 2;
        i = 23;
        while (i <= 111) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }

        // Gives 161, 183, 205, 227, 249. 161 is also where the step-20 loop below starts, which
        // writes code 1 there again.
        i = 161;
        while (i <= 249) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 22;
        }

        i = 31;
        while (i <= 91) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }

        i = 35;
        while (i <= 235) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }

        i = 37;
        while (i <= 237) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }

        i = 161;
        while (i <= 241) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 20;
        }

        // Gives 140, 162, 184, 206, 228, 250, six code 2 cells.
        i = 140;
        while (i <= 250) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }

        i = 182;
        while (i <= 248) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }

        // Gives 22, 44, 66, 88, 110, 132. 132 is reached again by the step-20 loop from 32 (32,
        // 52, 72, 92, 112, 132).
        i = 22;
        while (i <= 132) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }

        i = 24;
        while (i <= 90) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 22;
        }

        // Gives 30, 50, 70, 90. 90 was already set to 2 by the loop from 24 (24, 46, 68, 90).
        i = 30;
        while (i <= 90) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }

        i = 32;
        while (i <= 132) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }

        i = 36;
        while (i <= 236) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }

        i = 160;
        while (i <= 240) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }

        // Starts on 182 like the step-22 loop above, then 202, 222, 242, all code 2.
        i = 182;
        while (i <= 242) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 20;
        }

        create_pole ();
    }

    /// <summary>
    /// Builds a run of alternating codes across indices 127 to 145, then places single cells. None
    /// of the single writes touches 127 to 145 or any index used by the other code, so their order
    /// does not change the result.
    /// </summary>
    void sc01_init_level_03 () { //фары
        Pcntr.max_color = 2;
        // Gives 128, 130, up to 144, nine cells of code 1. The loop below fills 127, 129, up to
        // 145 with code 2, so the 19 indices from 127 to 145 alternate 2, 1, 2, ..., 2.
        i = 128;
        while (i <= 144) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        Pcntr.Buf_Index[235] = 1;
        Pcntr.Buf_Index[237] = 1;
        Pcntr.Buf_Index[213] = 1;
        Pcntr.Buf_Index[217] = 1;
        Pcntr.Buf_Index[224] = 1;
        Pcntr.Buf_Index[226] = 1;
        Pcntr.Buf_Index[191] = 1;
        Pcntr.Buf_Index[193] = 1;
        Pcntr.Buf_Index[195] = 1;
        Pcntr.Buf_Index[197] = 1;
        Pcntr.Buf_Index[202] = 1;
        Pcntr.Buf_Index[206] = 1;
        Pcntr.Buf_Index[169] = 1;
        Pcntr.Buf_Index[171] = 1;
        Pcntr.Buf_Index[175] = 1;
        Pcntr.Buf_Index[177] = 1;
        Pcntr.Buf_Index[180] = 1;
        Pcntr.Buf_Index[182] = 1;
        Pcntr.Buf_Index[184] = 1;
        Pcntr.Buf_Index[186] = 1;
        Pcntr.Buf_Index[100] = 1;
        Pcntr.Buf_Index[102] = 1;
        Pcntr.Buf_Index[85] = 1;
        Pcntr.Buf_Index[87] = 1;
        Pcntr.Buf_Index[91] = 1;
        Pcntr.Buf_Index[93] = 1;
        Pcntr.Buf_Index[96] = 1;
        Pcntr.Buf_Index[98] = 1;
        Pcntr.Buf_Index[80] = 1;
        Pcntr.Buf_Index[76] = 1;
        Pcntr.Buf_Index[71] = 1;
        Pcntr.Buf_Index[69] = 1;
        Pcntr.Buf_Index[67] = 1;
        Pcntr.Buf_Index[65] = 1;
        Pcntr.Buf_Index[56] = 1;
        Pcntr.Buf_Index[58] = 1;
        Pcntr.Buf_Index[45] = 1;
        Pcntr.Buf_Index[49] = 1;
        Pcntr.Buf_Index[25] = 1;
        Pcntr.Buf_Index[27] = 1;

        i = 127;
        while (i <= 145) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        Pcntr.Buf_Index[245] = 2;
        Pcntr.Buf_Index[247] = 2;
        Pcntr.Buf_Index[214] = 2;
        Pcntr.Buf_Index[216] = 2;
        Pcntr.Buf_Index[223] = 2;
        Pcntr.Buf_Index[227] = 2;
        Pcntr.Buf_Index[201] = 2;
        Pcntr.Buf_Index[203] = 2;
        Pcntr.Buf_Index[205] = 2;
        Pcntr.Buf_Index[207] = 2;
        Pcntr.Buf_Index[192] = 2;
        Pcntr.Buf_Index[196] = 2;
        Pcntr.Buf_Index[170] = 2;
        Pcntr.Buf_Index[172] = 2;
        Pcntr.Buf_Index[174] = 2;
        Pcntr.Buf_Index[176] = 2;
        Pcntr.Buf_Index[179] = 2;
        Pcntr.Buf_Index[181] = 2;
        Pcntr.Buf_Index[185] = 2;
        Pcntr.Buf_Index[187] = 2;
        Pcntr.Buf_Index[101] = 2;
        Pcntr.Buf_Index[103] = 2;
        Pcntr.Buf_Index[90] = 2;
        Pcntr.Buf_Index[92] = 2;
        Pcntr.Buf_Index[95] = 2;
        Pcntr.Buf_Index[97] = 2;
        Pcntr.Buf_Index[81] = 2;
        Pcntr.Buf_Index[86] = 2;
        Pcntr.Buf_Index[88] = 2;
        Pcntr.Buf_Index[70] = 2;
        Pcntr.Buf_Index[77] = 2;
        Pcntr.Buf_Index[66] = 2;
        Pcntr.Buf_Index[55] = 2;
        Pcntr.Buf_Index[59] = 2;
        Pcntr.Buf_Index[46] = 2;
        Pcntr.Buf_Index[48] = 2;
        Pcntr.Buf_Index[35] = 2;
        Pcntr.Buf_Index[37] = 2;
        // Builds the pieces only after both codes are placed.
        create_pole ();
    }

    /// <summary>
    /// Every index written in this level is even, so odd cells keep whatever Buf_Index held before.
    /// Codes 1 and 2 fill separate runs of every other cell and never share an index.
    /// </summary>
    void sc01_init_level_04 () {
        Pcntr.max_color = 2;
        // Gives 242, 244, 246, 248, 250, five code 1 cells. The later runs follow from their
        // bounds the same way; for example, 222 to 228 gives four and 182 to 186 gives three.
        i = 242;
        while (i <= 250) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 222;
        while (i <= 228) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 202;
        while (i <= 208) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 182;
        while (i <= 186) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 162;
        while (i <= 166) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 106;
        while (i <= 110) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 86;
        while (i <= 90) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 64;
        while (i <= 70) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 44;
        while (i <= 50) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 22;
        while (i <= 30) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        // Single code 1 cells outside all the runs above and below.
        Pcntr.Buf_Index[142] = 1;
        Pcntr.Buf_Index[144] = 1;
        Pcntr.Buf_Index[122] = 1;
        Pcntr.Buf_Index[124] = 1;
        Pcntr.Buf_Index[102] = 1;
        Pcntr.Buf_Index[190] = 1;
        Pcntr.Buf_Index[170] = 1;
        Pcntr.Buf_Index[150] = 1;
        Pcntr.Buf_Index[148] = 1;
        Pcntr.Buf_Index[128] = 1;
        Pcntr.Buf_Index[130] = 1;
        Pcntr.Buf_Index[82] = 1;

        // Gives 234, 236, 238, 240 for code 2. None of the code 2 runs overlaps a code 1 run.
        i = 234;
        while (i <= 240) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 214;
        while (i <= 218) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 192;
        while (i <= 198) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 154;
        while (i <= 160) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 134;
        while (i <= 138) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 112;
        while (i <= 118) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 74;
        while (i <= 80) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 54;
        while (i <= 58) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 32;
        while (i <= 38) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }
        create_pole ();
    }

    /// <summary>
    /// Code 1 fills six runs of ten even indices (232 to 250, 190 to 208, 148 to 166, 106 to 124,
    /// 64 to 82, 22 to 40). Code 2 sits only on odd indices, so the two codes never share a cell.
    /// </summary>
    void sc01_init_level_05 () {
        Pcntr.max_color = 2;
        // Level 5 writes num_rassada_max here; levels 1 to 4 and 6 in this class do not, so for
        // them it keeps its previous value.
        Pcntr.num_rassada_max = 1;
        i = 232;
        while (i <= 250) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 190;
        while (i <= 208) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 148;
        while (i <= 166) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 106;
        while (i <= 124) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 64;
        while (i <= 82) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        i = 22;
        while (i <= 40) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }

        // The code 2 runs grow with their bounds: 239 to 245 gives 4 cells, 195 to 203 gives 5,
        // 153 to 163 gives 6, 109 to 121 gives 7, 67 to 81 gives 8 and 23 to 39 gives 9.
        i = 239;
        while (i <= 245) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 195;
        while (i <= 203) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 153;
        while (i <= 163) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 109;
        while (i <= 121) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 67;
        while (i <= 81) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        i = 23;
        while (i <= 39) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }

        // Step 42 is two steps of 21 and gives 43, 85, 127, 169, 211. The next loop gives 103,
        // 145, 187, 229.
        i = 43;
        while (i <= 211) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }

        i = 103;
        while (i <= 229) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 42;
        }

        // Single odd code 2 cells that the runs and step-42 loops do not reach.
        Pcntr.Buf_Index[129] = 2;
        Pcntr.Buf_Index[171] = 2;
        Pcntr.Buf_Index[213] = 2;
        Pcntr.Buf_Index[215] = 2;
        Pcntr.Buf_Index[185] = 2;
        Pcntr.Buf_Index[227] = 2;

        create_pole ();
    }

    /// <summary>
    /// Fills the whole index range 23 to 249 first and then clears groups of cells with zeros. Only
    /// the zero writes coming after the fills let the cleared cells stay empty.
    /// </summary>
    void sc01_init_level_06 () {
        Pcntr.max_color = 2;
        // Gives 23, 25, up to 249, every odd index in that range set to code 1.
        i = 23;
        while (i <= 249) {
            Pcntr.Buf_Index[i] = 1;
            i = i + 2;
        }
        // Gives 24, 26, up to 248. Together with the previous loop, every index from 23 to 249 now
        // holds a code, odd ones 1 and even ones 2.
        i = 24;
        while (i <= 248) {
            Pcntr.Buf_Index[i] = 2;
            i = i + 2;
        }
        // Gives 0, 21, 42, up to 252, thirteen cells. 0 and 21 were never filled, but 42 and the
        // rest up to 231 were, so they end as 0.
        i = 0;
        while (i <= 252) {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }

        // Gives 1, 22, 43, up to 169, nine cells. 1 and 22 were never filled, while 43 and onward
        // are cleared.
        i = 1;
        while (i <= 169) {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        // Gives 9, 30, 51, up to 177. For example, 30 was set to 2 by the even-index loop and ends
        // at 0 here.
        i = 9;
        while (i <= 177) {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        // Gives 95, 116, 137, 158, 179, 200, 221, 242. 95 and 116 are cleared again by the runs
        // below, which is harmless.
        i = 95;
        while (i <= 242) {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        // Gives 19, 40, 61, up to 271, and the next loop 20, 41, 62, up to 272. Cells beyond 249
        // were never filled here, so for them these writes only set 0.
        i = 19;
        while (i <= 271) {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        i = 20;
        while (i <= 272) {
            Pcntr.Buf_Index[i] = 0;
            i = i + 21;
        }
        // Clears ten consecutive indices, 147 to 156. Overlaps with the stepped clears above only
        // write 0 again.
        i = 147;
        while (i <= 156) {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 168;
        while (i <= 177) {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        // Clears 252 to 272. 250 and 251 are neither filled nor cleared by this method, so they
        // keep their previous value.
        i = 252;
        while (i <= 272) {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 116;
        while (i <= 125) {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }
        i = 95;
        while (i <= 104) {
            Pcntr.Buf_Index[i] = 0;
            i++;
        }

        // Called after both the fills and the clears, so only cells still holding 1 or 2 become
        // pieces.
        create_pole ();
    }
}
