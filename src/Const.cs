/*
 * Holds fixed tables for capacitance, inductance, resistance and impedance readings, plus a helper
 * that scales a value to an SI prefix. Const gives version strings, config file names and option
 * lists. Each option is an ITEM built from two strings and a zero, where the second string is a
 * bare form of the first, such as "50Hz" and "50". RANGE_CUT repeats the last five RANGE entries
 * with their bracket numbers kept, so index 0 there is range 3. G_tFUNC describes the main and sub
 * readings of each function in FUNC. FormatUnit.FormatValue takes a prefix letter like those in
 * TFunc and picks the prefix that fits the value.
 */
using System;

namespace LCR1100
{
    using Uint32   = System.UInt32;
    using Int32    = System.Int32;
    using Uint16   = System.UInt16;
    using Uint8    = System.Byte;
    using Int8     = System.SByte;
    using Double64 = System.Double;
    using Float32  = System.Single;

    class Const
    {
        public Const()
        { }
        
        public static readonly string APP_VER = "Ver1.00";          // APP version
        public static readonly string CONFIG_VER = "Ver2.01";       // config file version
        public static readonly string MODEL_INDEX = "LCR-1";

        public static readonly string G_SetupFileName = "AppSetup.Config";
        public static readonly string G_SystemFileName = "AppSystem.Config";

        // variables ==============================================
        // FUNC
        public static readonly General.type.ITEM[] FUNC ={
            new General.type.ITEM("C-D", "C-D", 0),
            new General.type.ITEM("C-Q", "C-Q", 0),
            new General.type.ITEM("C-R", "C-R", 0),
            new General.type.ITEM("L-D", "L-D", 0),
            new General.type.ITEM("L-Q", "L-Q", 0),
            new General.type.ITEM("L-R", "L-R", 0),
            new General.type.ITEM("L-Rdc", "L-Rdc", 0),
            new General.type.ITEM("R-Q", "R-Q", 0),
            new General.type.ITEM("R-X", "R-X", 0),
            new General.type.ITEM("R-Rdc", "R-Rdc", 0),
            new General.type.ITEM("Rdc", "Rdc", 0),
            new General.type.ITEM("Z-D", "Z-D", 0),
            new General.type.ITEM("Z-Q", "Z-Q", 0),
            new General.type.ITEM("Z-θr", "Z-thr", 0),
            new General.type.ITEM("Z-θd", "Z-thd", 0)};

        // FREQ
        public static readonly General.type.ITEM[] FREQ ={
            new General.type.ITEM("50Hz", "50", 0),
            new General.type.ITEM("100Hz", "100", 0),
            new General.type.ITEM("120Hz", "120", 0),
            new General.type.ITEM("1kHz", "1000", 0),
            new General.type.ITEM("2kHz", "2000", 0),
            new General.type.ITEM("10kHz", "10000", 0),
            new General.type.ITEM("50kHz", "50000", 0),
            new General.type.ITEM("100kHz", "100000", 0)};

        // LEVEL
        public static readonly General.type.ITEM[] LEVEL ={
            new General.type.ITEM("0.3V", "0.3V", 0),
            new General.type.ITEM("0.7V", "0.7V", 0),
            new General.type.ITEM("1.0V", "1.0V", 0)};

        // SPEED
        public static readonly General.type.ITEM[] SPEED ={
            new General.type.ITEM("SLOW_慢速", "SLOW", 0),
            new General.type.ITEM("FAST_快速", "FAST", 0)};

        // Equ CKT
        public static readonly General.type.ITEM[] EQU ={
            new General.type.ITEM("SER_串联", "SERIAL", 0),
            new General.type.ITEM("PAR_并联", "PARALLEL", 0)};

        // RANGE
        public static readonly General.type.ITEM[] RANGE ={
            new General.type.ITEM("100kΩ [0]", "0", 0),
            new General.type.ITEM("30kΩ [1]", "1", 0),
            new General.type.ITEM("10kΩ [2]", "2", 0),
            new General.type.ITEM("3kΩ [3]", "3", 0),
            new General.type.ITEM("1kΩ [4]", "4", 0),
            new General.type.ITEM("300Ω [5]", "5", 0),
            new General.type.ITEM("100Ω [6]", "6", 0),
            new General.type.ITEM("10Ω [7]", "7", 0)};

        // RANGE
        public static readonly General.type.ITEM[] RANGE_CUT = {
            new General.type.ITEM("3kΩ [3]", "3", 0),
            new General.type.ITEM("1kΩ [4]", "4", 0),
            new General.type.ITEM("300Ω [5]", "5", 0),
            new General.type.ITEM("100Ω [6]", "6", 0),
            new General.type.ITEM("10Ω [7]", "7", 0)};


        /// <summary>
        /// Row i describes FUNC[i]: both arrays list the same 15 functions in the same order, so
        /// reordering one without the other pairs labels with the wrong limits. Each row gives the
        /// main fields and then the sub fields: log name, display name, prefix letter, display
        /// unit, log unit, minimum, maximum and display-place count. Rdc has no sub reading, so its
        /// sub fields are blanks with a 0 to 0 range.
        /// </summary>
        public static readonly TFunc[] G_tFUNC = {
       //                Main Display 主参数显示                              Sub Display 次参数显示
       //Func      LogName    Name Mp Unit  LogUnit      Min           Max  Units LogName  Name Mp Unit   LogUnit   Min          MAX    Units
         new TFunc("C",   "C", 'p', "F",  "F", -1.0E+0, 1.0E+0, 3, "D", "D", ' ', " ",  " ", -1.0E+2, 1.0E+2, 1),    // CD: C-Main, D-Sub
         new TFunc("C",   "C", 'p', "F",  "F", -1.0E+0, 1.0E+0, 3, "Q", "Q", ' ', " ",  " ", -1.0E+6, 1.0E+6, 1),    // CQ: C-Main, Q-Sub
         new TFunc("C",   "C", 'p', "F",  "F", -1.0E+0, 1.0E+0, 3, "R", "R", ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3),    // CR: C-Main, R-Sub
      
         new TFunc("L",   "L", 'u', "H",  "H", -1.0E+4, 1.0E+4, 3, "D", "D", ' ', " ",  " ", -1.0E+2, 1.0E+2, 1),    // LD: L-Main, D-Sub
         new TFunc("L",   "L", 'u', "H",  "H", -1.0E+4, 1.0E+4, 3, "Q", "Q", ' ', " ",  " ", -1.0E+6, 1.0E+6, 1),    // LQ: L-Main, Q-Sub
         new TFunc("L",   "L", 'u', "H",  "H", -1.0E+4, 1.0E+4, 3, "R", "R", ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3),    // LR: L-Main, R-Sub
         new TFunc("L",   "L", 'u', "H",  "H", -1.0E+4, 1.0E+4, 3, "Rdc","Rdc",' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3),    // L-Rdc: L-Main, Rdc-Sub
      
         new TFunc("R",   "R", ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3, "Q", "Q", ' ', " ",  " ", -1.0E+6, 1.0E+6, 3),   // RQ: R-Main, Q-Sub
         new TFunc("R",   "R", ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3, "X", "X", ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3),   // RX: R-Main, X-Sub
         new TFunc("R",   "R", ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3, "Rdc","Rdc",' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3),   // R-Rdc: R-Main, Rdc-Sub
         
         new TFunc("Rdc", "Rdc",' ', "Ω", "OHM", 0    , 1.1E+8, 3, " "," ",' '," "," ", 0, 0, 3),                      // Rdc: R-Main only
     
         new TFunc("Z",   "Z" , ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3, "D", "D", ' ', " ",  " ", -1.0E+2, 1.0E+2, 3),   // ZD: Z-Main, D-Sub
         new TFunc("Z",   "Z" , ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3, "Q", "Q", ' ', " ",  " ", -1.0E+6, 1.0E+6, 3),   // ZQ: Z-Main, Q-Sub
         new TFunc("Z",   "Z" , ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3, "r", "θ", ' ', "r", " ",-3.141593,3.141593, 3),   // Zθr: Z-Main, θr-Sub
         new TFunc("Z",   "Z" , ' ', "Ω", "OHM",-1.1E+8, 1.1E+8, 3, "d", "θ", ' ', "°", " ",  -180.0,  180.0, 3)    // Zθd: Z-Main, θd-Sub
};
    }

    // 原LcrCompLib::TFunc
    struct TFunc
    {
        public string MainLogName;        //主参数文件名
        public string MainName;           //主参数屏幕显示参数名
        /// <summary>
        /// One of the prefix characters FormatUnit maps: 'p' for C, 'u' for L and a space for every
        /// other row in G_tFUNC.
        /// </summary>
        public char MainMp;              //主参数倍率
        public string MainUnit;           //主参数单位
        public string MainLogUnit;        //主参数文件单位
        public double MainMin;            //主参数下限范围
        public double MainMax;            //主参数上限范围
        public int MainUnits;            //主参数显示参数位
        public string SubLogName;         //副参数文件名
        public string SubName;            //副参数屏幕显示参数名
        /// <summary>
        /// Every row in G_tFUNC sets this to a space.
        /// </summary>
        public char SubMp;               //副参数倍率
        public string SubUnit;            //副参数专用
        public string SubLogUnit;         //副参数文件单位
        public double SubMin;             //副参数下限范围
        public double SubMax;             //副参数上限范围
        public int SubUnits;             //副参数显示参数位

        /// <summary>
        /// Copies the 16 arguments into the fields, main first and then sub; a struct constructor
        /// must assign every field, and this one does.
        /// </summary>
        public TFunc(string mainLogName, string mainName, char mainMp, string mainUnit, string mainLogUnit, double mainMin, double mainMax, int mainUnits,
                     string subLogName, string subName, char subMp, string subUnit, string subLogUnit, double subMin, double subMax, int subUnits)
        {
            MainLogName = mainLogName;
            MainName = mainName;
            MainMp = mainMp;
            MainUnit = mainUnit;
            MainLogUnit = mainLogUnit;
            MainMin = mainMin;
            MainMax = mainMax;
            MainUnits = mainUnits;

            SubLogName = subLogName;
            SubName = subName;
            SubMp = subMp;
            SubUnit = subUnit;
            SubLogUnit = subLogUnit;
            SubMin = subMin;
            SubMax = subMax;
            SubUnits = subUnits;
        }
    }

    class FormatUnit
    {
        /// <summary>
        /// Starts at pUnit's prefix and moves up at most nSubUnitNum prefixes until the absolute
        /// value is below the next power of 1000. It then returns fValue divided by that prefix's
        /// factor and writes the prefix back through pUnit. The sign is kept, since only the
        /// comparison uses the absolute value. Example: 4.7E-6 with 'p' and 3 fails against 1E-9
        /// and 1E-6, passes against 1E-3, and returns 4.7 with 'u'.
        /// </summary>
        public static double FormatValue(double fValue, ref char pUnit, int nSubUnitNum)
        {
            double fAbsValue = System.Math.Abs(fValue);
            int nIndex = _UnitNo(pUnit);
            int nAddUnit = nIndex;

            // pUnit's index plus nSubUnitNum must not exceed 9, or M_fUnitExp[nIndex + 1] reads
            // past the ten-entry table and throws.
            for (int nNo = 0; nNo < nSubUnitNum; nNo++)
            {
                if (fAbsValue < M_fUnitExp[nIndex + 1])
                {
                    nAddUnit += nNo;
                    pUnit = M_AsciiUnit[nAddUnit];
                    return (fValue / M_fUnitExp[nIndex]);
                }
                nIndex++;
            }
            // No step matched, so the value is given at the last prefix tried, nSubUnitNum-1 above
            // the start. Example: 5.0 with 'p' and 3 returns 5.0E+6 with 'u'.
            nAddUnit = nAddUnit + nSubUnitNum - 1;
            pUnit = M_AsciiUnit[nAddUnit];
            return (fValue / M_fUnitExp[nIndex - 1]);
        }
        private static readonly char[] M_AsciiUnit = { 'p', 'n', 'u', 'm', ' ', 'k', 'M', 'G', 'T' };
        /// <summary>
        /// M_fUnitExp[i] is the factor for M_AsciiUnit[i]; the tenth entry, 1E+15, only serves as
        /// the upper bound when the start is 'T'.
        /// </summary>
        private static readonly double[] M_fUnitExp = { 1E-12, 1E-9, 1E-6, 1E-3, 1.0, 1E+3, 1E+6, 1E+9, 1E+12, 1E+15 };

        /// <summary>
        /// Any other character falls back to 4, the position with no prefix and factor 1.
        /// </summary>
        private static int _UnitNo(char nUnit)
        {
            switch (nUnit)
            {
                case 'p': return 0;
                case 'n': return 1;
                case 'u': return 2;
                case 'm': return 3;
                case ' ': return 4;
                case 'k': return 5;
                case 'M': return 6;
                case 'G': return 7;
                case 'T': return 8;
                default: break;
            }

            return 4;
        }
    }

    

}
