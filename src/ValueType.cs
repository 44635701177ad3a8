/*
 * Maps one row of the value_type table to an object and turns raw 16-bit register words read from
 * a meter into decimal readings. The open, openExist and lookup-by-name methods query the table
 * through DbMgr or a given Connection and hand the single matching row to BindData, which fills
 * the fields; add, update and delete write those fields back, keyed on ValueTypeID. getValue and
 * getValuePM700 take an array of words, start reading at ArrayIndex, and combine one, two or four
 * words according to NumOfWord, IsSign, MeterTypeID and ValueTypeMapping before dividing by
 * AdjValue. The related MeterType object is loaded only when first asked for.
 */
using System;
using System.Data;
using ITCAT.CATCommon;
namespace velleTo
{
    /// <summary>
    /// This class is an object representation of the table "value_type".
    /// </summary>
    public class ValueType
    {
        #region "Private variables"
        /// <summary>
        /// Key of the row; update and delete use it in their WHERE clause, so it must be set by
        /// open, BindData or the setter before either is called.
        /// </summary>
        private int _ValueTypeID;
        private string _ValueTypeName;
        private string _ValueTypeMapping;
        private int _MeterTypeID;
        /// <summary>
        /// Cached MeterType for _MeterTypeID; it stays null until meterType is read, and the
        /// MeterTypeID setter clears it so a changed ID is not paired with a stale object.
        /// </summary>
        private MeterType _MeterType;
        private int _Addr;
        private bool _IsSign;
        /// <summary>
        /// Count of 16-bit words per reading: getValue treats 1 and 4 as special cases and decodes
        /// every other value as two words.
        /// </summary>
        private int _NumOfWord;
        /// <summary>
        /// Position in the word array of the first word of this reading; some decodings also read
        /// the words at +1, +4 or +8, so the array must reach that far.
        /// </summary>
        private int _ArrayIndex;
        /// <summary>
        /// Divisor applied to every decoded value; a zero here makes the decimal division throw
        /// DivideByZeroException.
        /// </summary>
        private decimal _AdjValue;
        private int _SeqNo;
        private bool _IsHarmonic;
        private bool _IsCTratio;
        private bool _IsCalculation;
        #endregion


        #region Constructors
        /// <summary>
        /// Leaves every field at its default, so meterType returns null until a nonzero MeterTypeID
        /// is set.
        /// </summary>
        public ValueType()
        {
        }

        /// <summary>
        /// Loads the row at once and throws CATException unless exactly one row has this ID.
        /// </summary>
        public ValueType(int pValueTypeID)
        {
            open(pValueTypeID);
        }
        #endregion



        #region "Public properties"
        public int ValueTypeID
        {
            get { return _ValueTypeID; }
            set { _ValueTypeID = value; }
        }

        public string ValueTypeName
        {
            get { return _ValueTypeName; }
            set { _ValueTypeName = value; }
        }

        public string ValueTypeMapping
        {
            get { return _ValueTypeMapping; }
            set { _ValueTypeMapping = value; }
        }

        /// <summary>
        /// The getter creates the MeterType from _MeterTypeID on first use; an ID of 0 returns null
        /// and caches nothing. The setter takes the ID from the object it receives, so it needs a
        /// non-null value.
        /// </summary>
        public MeterType meterType
        {
            get
            {
                if (_MeterType == null)
                {
                    // **** Create lazy instance if not found
                    if (_MeterTypeID == 0)
                    {
                        return null;
                    }
                    _MeterType = new MeterType(_MeterTypeID);
                }
                return _MeterType;
            }
            set
            {
                _MeterType = value;
                _MeterTypeID = _MeterType.MeterTypeID;
            }  // end of set MeterType
     
        }

        public int MeterTypeID
        {
            get { return _MeterTypeID; }
            // Dropping the cached object forces the next meterType read to load the one for the
            // new ID.
            set { _MeterTypeID = value; _MeterType = null; }
        }

        public int Addr
        {
            get { return _Addr; }
            set { _Addr = value; }
        }

        public bool IsSign
        {
            get { return _IsSign; }
            set { _IsSign = value; }
        }

        public int NumOfWord
        {
            get { return _NumOfWord; }
            set { _NumOfWord = value; }
        }

        public int ArrayIndex
        {
            get { return _ArrayIndex; }
            set { _ArrayIndex = value; }
        }

        public decimal AdjValue
        {
            get { return _AdjValue; }
            set { _AdjValue = value; }
        }

        public int SeqNo
        {
            get { return _SeqNo; }
            set { _SeqNo = value; }
        }

        public bool IsHarmonic
        {
            get { return _IsHarmonic; }
            set { _IsHarmonic = value; }
        }

        public bool IsCTratio
        {
            get { return _IsCTratio; }
            set { _IsCTratio = value; }
        }

        public bool IsCalculation
        {
            get { return _IsCalculation; }
            set { _IsCalculation = value; }
        }
        #endregion


        #region "Public methods"
        /// <summary>
        /// Copies the columns by name through CATConvert, so the row must carry every one of these
        /// columns; open, openExist and the name lookup all call it with their single matching row.
        /// </summary>
        public void BindData(DataRow pRow)
        {
            _ValueTypeID = CATConvert.ToInt(pRow["ValueTypeID"]);
            _ValueTypeName = CATConvert.ToString(pRow["ValueTypeName"]);
            _ValueTypeMapping = CATConvert.ToString(pRow["ValueTypeMapping"]);
            _MeterTypeID = CATConvert.ToInt(pRow["MeterTypeID"]);
            _Addr = CATConvert.ToInt(pRow["Addr"]);
            _IsSign = CATConvert.ToBool(pRow["IsSign"]);
            _NumOfWord = CATConvert.ToInt(pRow["NumOfWord"]);
            _ArrayIndex = CATConvert.ToInt(pRow["ArrayIndex"]);
            _AdjValue = CATConvert.ToDecimal(pRow["AdjValue"]);
            _SeqNo = CATConvert.ToInt(pRow["SeqNo"]);
            _IsHarmonic = CATConvert.ToBool(pRow["IsHarmonic"]);
            _IsCTratio =CATConvert.ToBool( pRow["IsCTratio"]);
            _IsCalculation = CATConvert.ToBool(pRow["IsCalculation"]);
        }

        /// <summary>
        /// Needs exactly one matching row: none, or more than one, throws CATException and leaves
        /// the fields as they were.
        /// </summary>
        public void open(int pValueTypeID)
        {
            string strSql = " SELECT * FROM value_type WHERE ValueTypeID = " + pValueTypeID;
            DataTable dt = DbMgr.exeQuery(strSql);

            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
            }
            else
            {
                throw new CATException("Not found ValueTypeID = " + pValueTypeID);
            }
        }

        /// <summary>
        /// Same as open(int), but the query runs on the given Connection rather than through DbMgr.
        /// </summary>
        public void open(int pValueTypeID, Connection pConn)
        {
            string strSql = " SELECT * FROM value_type WHERE ValueTypeID = " + pValueTypeID;
            DataTable dt = pConn.exeQuery(strSql);

            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
            }
            else
            {
                throw new CATException("Not found ValueTypeID = " + pValueTypeID);
            }
        }

        /// <summary>
        /// Like open, but reports a missing or ambiguous ID by returning false instead of throwing;
        /// the fields are changed only when it returns true.
        /// </summary>
        public bool openExist(int pValueTypeID)
        {
            string strSql = " SELECT * FROM value_type WHERE ValueTypeID = " + pValueTypeID;
            DataTable dt = DbMgr.exeQuery(strSql);

            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool openExist(int pValueTypeID, Connection pConn)
        {
            string strSql = " SELECT * FROM value_type WHERE ValueTypeID = " + pValueTypeID;
            DataTable dt = pConn.exeQuery(strSql);

            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The INSERT includes ValueTypeID, so the caller must set a key before adding. Strings,
        /// booleans and the decimal go through the DbMgr format helpers, while the int fields are
        /// concatenated as plain numbers. Returns whatever exeNonQuery reports.
        /// </summary>
        public int add()
        {
            string strSql;
            int iResult = 0;

            strSql =
                @"INSERT INTO value_type(
                    ValueTypeID
                    ,ValueTypeName
                    ,ValueTypeMapping
                    ,MeterTypeID
                    ,Addr
                    ,IsSign
                    ,NumOfWord
                    ,ArrayIndex
                    ,AdjValue
                    ,SeqNo
                    ,IsHarmonic
                    ,IsCTratio
                    ,IsCalculation
                   )VALUES(" +
                    _ValueTypeID + @", " +
                    DbMgr.formatDbString(_ValueTypeName) + @", " +
                    DbMgr.formatDbString(_ValueTypeMapping) + @", " +
                    _MeterTypeID + @", " +
                    _Addr + @", " +
                    DbMgr.formatDbBool(_IsSign) + @", " +
                    _NumOfWord + @", " +
                    _ArrayIndex + @", " +
                    DbMgr.formatDbDecimal(_AdjValue) + @", " +
                    _SeqNo + @", " +
                    DbMgr.formatDbBool(_IsHarmonic) + @", " +
                    DbMgr.formatDbBool(_IsCTratio) + @", " +
                    DbMgr.formatDbBool(_IsCalculation) +
                @")";

            iResult = DbMgr.exeNonQuery(strSql);
            return iResult;
        }

        public int add(Connection pConn)
        {
            string strSql;
            int iResult = 0;

            strSql =
                @"INSERT INTO value_type(
                    ValueTypeID
                    ,ValueTypeName
                    ,ValueTypeMapping
                    ,MeterTypeID
                    ,Addr
                    ,IsSign
                    ,NumOfWord
                    ,ArrayIndex
                    ,AdjValue
                    ,SeqNo
                    ,IsHarmonic
                    ,IsCTratio
                    ,IsCalculation
                   )VALUES(" +
                    _ValueTypeID + @", " +
                    DbMgr.formatDbString(_ValueTypeName) + @", " +
                    DbMgr.formatDbString(_ValueTypeMapping) + @", " +
                    _MeterTypeID + @", " +
                    _Addr + @", " +
                    DbMgr.formatDbBool(_IsSign) + @", " +
                    _NumOfWord + @", " +
                    _ArrayIndex + @", " +
                    DbMgr.formatDbDecimal(_AdjValue) + @", " +
                    _SeqNo + @", " +
                    DbMgr.formatDbBool(_IsHarmonic) + @", " +
                    DbMgr.formatDbBool(_IsCTratio) + @", " +
                    DbMgr.formatDbBool(_IsCalculation) +
                @")";

            iResult = pConn.exeNonQuery(strSql);
            return iResult;
        }

        /// <summary>
        /// Writes every column for the row whose key equals the current _ValueTypeID; the same
        /// field feeds both the SET list and the WHERE clause.
        /// </summary>
        public int update()
        {
            string strSql;
            int iResult = 0;

            strSql =
                @" UPDATE value_type SET " +
                    @" ValueTypeID = " + _ValueTypeID +
                    @" ,ValueTypeName = " + DbMgr.formatDbString(_ValueTypeName) +
                    @" ,ValueTypeMapping = " + DbMgr.formatDbString(_ValueTypeMapping) +
                    @" ,MeterTypeID = " + _MeterTypeID +
                    @" ,Addr = " + _Addr +
                    @" ,IsSign = " + DbMgr.formatDbBool(_IsSign) +
                    @" ,NumOfWord = " + _NumOfWord +
                    @" ,ArrayIndex = " + _ArrayIndex +
                    @" ,AdjValue = " + DbMgr.formatDbDecimal(_AdjValue) +
                    @" ,SeqNo = " + _SeqNo +
                    @" ,IsHarmonic = " + DbMgr.formatDbBool(_IsHarmonic) +
                    @" ,IsCTratio = " + DbMgr.formatDbBool(_IsCTratio) +
                    @" ,IsCalculation = " + DbMgr.formatDbBool(_IsCalculation) +
                @" WHERE
                     ValueTypeID = " + _ValueTypeID;

            iResult = DbMgr.exeNonQuery(strSql);
            return iResult;
        }

        public int update(Connection pConn)
        {
            string strSql;
            int iResult = 0;

            strSql =
                @" UPDATE value_type SET " +
                    @" ValueTypeID = " + _ValueTypeID +
                    @" ,ValueTypeName = " + DbMgr.formatDbString(_ValueTypeName) +
                    @" ,ValueTypeMapping = " + DbMgr.formatDbString(_ValueTypeMapping) +
                    @" ,MeterTypeID = " + _MeterTypeID +
                    @" ,Addr = " + _Addr +
                    @" ,IsSign = " + DbMgr.formatDbBool(_IsSign) +
                    @" ,NumOfWord = " + _NumOfWord +
                    @" ,ArrayIndex = " + _ArrayIndex +
                    @" ,AdjValue = " + DbMgr.formatDbDecimal(_AdjValue) +
                    @" ,SeqNo = " + _SeqNo +
                    @" ,IsHarmonic = " + DbMgr.formatDbBool(_IsHarmonic) +
                    @" ,IsCTratio = " + DbMgr.formatDbBool(_IsCTratio) +
                    @" ,IsCalculation = " + DbMgr.formatDbBool(_IsCalculation) +
                @" WHERE
                     ValueTypeID = " + _ValueTypeID;

            iResult = pConn.exeNonQuery(strSql);
            return iResult;
        }

        /// <summary>
        /// Removes the row matching the current _ValueTypeID and returns the count exeNonQuery
        /// reports.
        /// </summary>
        public int delete()
        {
            string strSql;
            int iResult = 0;

            strSql = " DELETE FROM value_type WHERE ValueTypeID = " + _ValueTypeID;
            iResult = DbMgr.exeNonQuery(strSql);
            return iResult;
        }

        public int delete(Connection pConn)
        {
            string strSql;
            int iResult = 0;

            strSql = " DELETE FROM value_type WHERE ValueTypeID = " + _ValueTypeID;
            iResult = pConn.exeNonQuery(strSql);
            return iResult;
        }
        #endregion


        /// <summary>
        /// Loads by the pair of name and meter type; throws CATException unless exactly one row
        /// matches.
        /// </summary>
        public ValueType(string ValueTypeName, int MeterTypeID)
        {
            open(ValueTypeName, MeterTypeID);
        }

        public void open(string ValueTypeName, int MeterTypeID)
        {
            string strSql = " SELECT * FROM value_type WHERE ValueTypeName= " +  
                DbMgr.formatDbString(ValueTypeName) + " And MeterTypeID = " + MeterTypeID;
            DataTable dt = DbMgr.exeQuery(strSql);

            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
            }
            else
            {
                // The message includes the name as DbMgr.formatDbString formats it.
                throw new CATException("Not found ValueTypeName " + DbMgr.formatDbString(ValueTypeName));
            }
        }

        /// <summary>
        /// Picks a decoding by NumOfWord first, then by IsSign, then by meter type and mapping, and
        /// always divides by _AdjValue. Example for one signed word: 0xFFFE is 65534, which is at
        /// least 0x8000, so 65534 - 65536 = -2, and with AdjValue 10 the result is -0.2.
        /// </summary>
        public decimal getValue(int[] pData)
        {
            if (_NumOfWord == 1)
            {
                if (_IsSign)
                {
                    if (pData[_ArrayIndex] >= 0x8000)
                    {
                        return (Convert.ToDecimal(pData[_ArrayIndex]) - 65536)/ _AdjValue;
                    }
                    else
                    {
                        return (Convert.ToDecimal(pData[_ArrayIndex])) / _AdjValue;
                    }
                }
                else
                {
                    return (Convert.ToDecimal(pData[_ArrayIndex])) / _AdjValue;
                }
            }
            else if (_NumOfWord == 4)
            {
                // Four words, first word most significant, each one weighted by a power of 65536.
                // Math.Pow returns double, so the sum is built as a double before it becomes a
                // decimal. Words [0,0,1,2] give 65536 + 2 = 65538.
                return Convert.ToDecimal( pData[_ArrayIndex] * Math.Pow(0x10000, 3) +
                    pData[_ArrayIndex+1] * Math.Pow(0x10000, 2) +
                    pData[_ArrayIndex+2] * 0x10000 +
                    pData[_ArrayIndex + 3]) / _AdjValue;
            }
            else
            {
                // Every NumOfWord other than 1 or 4 reaches here and is decoded as a two-word
                // value, or as one word for some meter types.
                if (_IsSign)
                {
                    if (pData[_ArrayIndex] >= 0x8000)
                    {
                        if (_MeterTypeID == (int)enumMeterType.PM710 ||
                            _MeterTypeID == (int)enumMeterType.PM730 ||
                            _MeterTypeID == (int)enumMeterType.PM850
                        )
                        {
                            // For these three meter types a signed value uses only the first word,
                            // read as signed 16-bit.
                            return Convert.ToDecimal(pData[_ArrayIndex] - 65536) / _AdjValue;
                        }
                        else
                        {
                            // Signed 32-bit from two words, first word high. Words 0xFFFF, 0xFFFF
                            // give (65535 - 32768) * 65536 + 65535 = 2147483647; then 2147483647 -
                            // int.MaxValue - 1 = -1.
                            return Convert.ToDecimal(((pData[_ArrayIndex] - 32768) * 65536 +
                                 pData[_ArrayIndex + 1])- int.MaxValue - 1) / _AdjValue;
                        }
                    }
                    else
                    {
                        if (_MeterTypeID == (int)enumMeterType.PM710 ||
                            _MeterTypeID == (int)enumMeterType.PM730 ||
                            _MeterTypeID == (int)enumMeterType.PM850
                        )
                        {
                            return Convert.ToDecimal(pData[_ArrayIndex]) / _AdjValue;
                        }
                        else
                        {
                            // Reached only when the first word is below 0x8000, so the int product
                            // cannot overflow; [1,2] gives 65538.
                            return Convert.ToDecimal((pData[_ArrayIndex] * 65536 + pData[_ArrayIndex + 1])) / _AdjValue;
                        }
                    }
                }
                else
                {
                    // Unsigned, with these meter types storing the low word first; 65536L makes
                    // the sum long arithmetic. Words [2,1] give 1 * 65536 + 2 = 65538.
                    if (_MeterTypeID == (int)enumMeterType.PM710 ||
                        _MeterTypeID == (int)enumMeterType.PM730 ||
                        _MeterTypeID == (int)enumMeterType.PM800 ||
                        _MeterTypeID == (int)enumMeterType.PM850 
                    )
                    {
                        return Convert.ToDecimal(pData[_ArrayIndex + 1] * 65536L + pData[_ArrayIndex] )/ _AdjValue;
                    }
                    else if (_MeterTypeID == (int)enumMeterType.FPI && _ValueTypeMapping!="KWh_Plus" && _ValueTypeMapping!="KVarh_Plus")
                    {
                        // Builds eight hex digits with the second word first, so that word
                        // supplies the high half of an IEEE 754 single. Words [0x0000, 0x3F80]
                        // give "3F800000", which is 1.0.
                        string IEEE754 = pData[_ArrayIndex + 1].ToString("X").PadLeft(4, '0') + pData[_ArrayIndex].ToString("X").PadLeft(4, '0');
                        return (decimal)ConvertHexToSingle(IEEE754)/_AdjValue;
                    }
                    else if (_MeterTypeID == (int)enumMeterType.EM132 || _MeterTypeID == (int)enumMeterType.EM_INS)
                    {
                        // Same float decoding, but here the first word is the high half.
                        string IEEE754 = pData[_ArrayIndex].ToString("X").PadLeft(4, '0') + pData[_ArrayIndex + 1].ToString("X").PadLeft(4, '0');
                        return (decimal)ConvertHexToSingle(IEEE754) / _AdjValue;
                    }
                    else if (_MeterTypeID == (int)enumMeterType.FPI && (_ValueTypeMapping == "KWh_Plus" || _ValueTypeMapping == "KVarh_Plus"))
                    {
                         // For these two FPI mappings the value is an unsigned integer stored low
                         // word first, not a float.
                         return Convert.ToDecimal(pData[_ArrayIndex + 1] * 65536L + pData[_ArrayIndex])/ _AdjValue;
                    }
                    else if (_MeterTypeID == (int)enumMeterType.M588 && _ValueTypeMapping == "KWh_Plus")
                    {
                        /*H,L ------Q9,Q8,H,L*/
                        string hexString1 = pData[_ArrayIndex].ToString("X").PadLeft(4, '0');
                        // Swaps the byte pairs of the four-digit hex string, so "1234" becomes
                        // "3412"; hexString2 + hexString1 then puts the swapped second word ahead
                        // of the swapped first.
                        hexString1 = hexString1[2].ToString() + hexString1[3].ToString() + hexString1[0].ToString() + hexString1[1].ToString();

                        string hexString2 = pData[_ArrayIndex + 1].ToString("X").PadLeft(4, '0');
                        hexString2 = hexString2[2].ToString() + hexString2[3].ToString() + hexString2[0].ToString() + hexString2[1].ToString();

                        string hexString3 = pData[_ArrayIndex + 8].ToString("X").PadLeft(4, '0');
                        // Keeps only the first two hex digits, the high byte, of the word eight
                        // places on.
                        hexString3 = hexString3[0].ToString() + hexString3[1].ToString();

                        decimal decData1 = 0 ;
                           decimal decData2 = 0 ;
                        decData1= CATConvert.ToDecimal(BaseConverter.Convert(NumberBases.Hex, NumberBases.Decimal, hexString3));
                        decData2 = CATConvert.ToDecimal(BaseConverter.Convert(NumberBases.Hex, NumberBases.Decimal, hexString2 + hexString1));
                          // The single byte counts in units of 1,000,000,000 on top of the
                          // eight-digit part: with hexString3 "01" and a combined hex "0000000A",
                          // the sum is 1000000010 before division.
                          decData2 = (decData2 + decData1 * 1000000000) /_AdjValue;
                          return decData2;
                        
                    }
                    else if (_MeterTypeID == (int)enumMeterType.M588 && _ValueTypeMapping == "KVarh_Plus")
                    {
                        /*H,L ----Q9,Q8,H,L*/
                        string hexString1 = pData[_ArrayIndex].ToString("X").PadLeft(4, '0');
                        hexString1 = hexString1[2].ToString() + hexString1[3].ToString() + hexString1[0].ToString() + hexString1[1].ToString();

                        string hexString2 = pData[_ArrayIndex + 1].ToString("X").PadLeft(4, '0');
                        hexString2 = hexString2[2].ToString() + hexString2[3].ToString() + hexString2[0].ToString() + hexString2[1].ToString();

                        string hexString3 = pData[_ArrayIndex + 4].ToString("X").PadLeft(4, '0');
                        // Unlike the KWh_Plus branch, this reads the word four places on and keeps
                        // its last two hex digits, the low byte.
                        hexString3 = hexString3[2].ToString()  + hexString3[3].ToString();

                        decimal decData1 = 0 ;
                           decimal decData2 = 0 ;
                        decData1= CATConvert.ToDecimal(BaseConverter.Convert(NumberBases.Hex, NumberBases.Decimal, hexString3));
                        decData2 = CATConvert.ToDecimal(BaseConverter.Convert(NumberBases.Hex, NumberBases.Decimal, hexString2 + hexString1));
                          decData2 = (decData2 + decData1 * 1000000000) /_AdjValue;
                          return decData2;
                        
                    }
                    else
                    {
                        // Any other meter type: unsigned, first word high, computed in long.
                        return Convert.ToDecimal((pData[_ArrayIndex] * 65536L + pData[_ArrayIndex + 1])) / _AdjValue;
                    }
                }
            }
        }
        
        /// <summary>
        /// Words 44 to 47 hold signed 16-bit powers of ten used as scale factors, so pData needs at
        /// least 48 entries. 0xFFFF reads as -1 and gives 0.1; 2 gives 100. An exponent too large
        /// for decimal makes the cast throw OverflowException.
        /// </summary>
        public decimal getValuePM700(int[] pData)
        {
            decimal Factor_1 = 1;
            decimal Factor_2 = 1;
            decimal Factor_3 = 1;
            decimal Factor_4 = 1;
            if (pData[44] >= 0x8000)			
            {
                // Converting to double before subtracting 65536 lets the exponent go negative.
                Factor_1 = (decimal)(Math.Pow(10, System.Convert.ToDouble(pData[44]) - 65536));
            }
            else
            {
                Factor_1 = (decimal)(Math.Pow(10, System.Convert.ToDouble(pData[44])));
            }
            if (pData[45] >= 0x8000)
            {
                Factor_2 = (decimal)(Math.Pow(10, System.Convert.ToDouble(pData[45]) - 65536));
            }
            else
            {
                Factor_2 = (decimal)(Math.Pow(10, System.Convert.ToDouble(pData[45])));
            }
            if (pData[46] >= 0x8000)
            {
                Factor_3 = (decimal)(Math.Pow(10, System.Convert.ToDouble(pData[46]) - 65536));
            }
            else
            {
                Factor_3 = ((decimal)Math.Pow(10, System.Convert.ToDouble(pData[46])));
            }
            if (pData[47] >= 0x8000)
            {
                Factor_4 = (decimal)(Math.Pow(10, System.Convert.ToDouble(pData[47]) - 65536));
            }
            else
            {
                Factor_4 = (decimal)(Math.Pow(10, System.Convert.ToDouble(pData[47])));
            }
            if (_NumOfWord == 1)
            {
                if (ValueTypeMapping == "I1" || ValueTypeMapping == "I2" || ValueTypeMapping == "I3" || ValueTypeMapping == "NI")

                    return (Convert.ToDecimal(pData[_ArrayIndex])*Factor_1)/_AdjValue;
                if (ValueTypeMapping == "U1" || ValueTypeMapping == "U2" || ValueTypeMapping == "U3" ||
                    ValueTypeMapping == "U12" || ValueTypeMapping == "U23" || ValueTypeMapping == "U31")

                    return (Convert.ToDecimal(pData[_ArrayIndex])*Factor_2)/_AdjValue;

                if (ValueTypeMapping == "KW" || ValueTypeMapping == "KVA" || ValueTypeMapping == "KVAR" ||
                    ValueTypeMapping == "KW1" || ValueTypeMapping == "KW2" || ValueTypeMapping == "KW3" ||
                    ValueTypeMapping == "KVA1" || ValueTypeMapping == "KVA2" || ValueTypeMapping == "KVA3" ||
                    ValueTypeMapping == "KVAR1" || ValueTypeMapping == "KVAR2" || ValueTypeMapping == "KVAR3" ||
                    ValueTypeMapping == "Demand")

                    return (Convert.ToDecimal(pData[_ArrayIndex])*Factor_3)/_AdjValue;
                if (ValueTypeMapping == "KWh_Plus" || ValueTypeMapping == "KVarh_Plus")
                    return (Convert.ToDecimal(pData[_ArrayIndex])*Factor_4)/_AdjValue;
                else
                    return Convert.ToDecimal(pData[_ArrayIndex])/_AdjValue;
            }
            else
            {
                // Every NumOfWord other than 1 is read as two unsigned words, first word high, and
                // scaled by Factor_4 whatever the mapping.
                return Convert.ToDecimal((pData[_ArrayIndex] * 65536L + pData[_ArrayIndex + 1])) * Factor_4 / _AdjValue;
            }
        }

        /// <summary>
        /// Returns the ID only when exactly one row matches the name and meter type; the
        /// unconditional block that follows returns 0 for no match or several.
        /// </summary>
        public static int getValueTypeID(int MeterTypeID, string ValueTypeName)
        {
            string strSql = " SELECT * FROM value_type WHERE ValueTypeName= " +
                DbMgr.formatDbString(ValueTypeName) + " And MeterTypeID = " + MeterTypeID;
            DataTable dt = DbMgr.exeQuery(strSql);

            if (dt.Rows.Count == 1)
            {
                return DbMgr.convertInt(dt.Rows[0]["ValueTypeID"]);
            }
            {
                return 0;
            }

        }

        public static bool IsExists(int pValueTypeID)
        {
            string strSql = @" SELECT * FROM value_type  WHERE ValueTypeID = " + pValueTypeID;
            DataTable dt = DbMgr.exeQuery(strSql);

            // Unlike open, which demands exactly one row, any number of matches above zero counts
            // as present.
            if (dt.Rows.Count >= 1)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Expects eight hex digits: it parses each pair into a byte in string order, so the bytes
        /// are big-endian, then reverses them for BitConverter on a little-endian platform.
        /// "3F800000" becomes 3F 80 00 00, reversed to 00 00 80 3F, which reads as 1.0. Any parse
        /// or indexing failure is rethrown as FormatException with the original as inner exception.
        /// </summary>
        private float ConvertHexToSingle(string hexValue)
        {
            float rval;
            try
            {
                int k = 0;
                int j = 0;
                byte[] bResult = new byte[4];

                for (k = 0; k <= hexValue.Length - 1; k += 2)
                {
                    bResult[j] = System.Byte.Parse(string.Concat(hexValue[k], hexValue[k + 1]), System.Globalization.NumberStyles.HexNumber);
                    j++;
                }
                Array.Reverse(bResult);
                rval = BitConverter.ToSingle(bResult, 0);
            }
            catch (Exception e)
            {
                throw new FormatException("The supplied hex value is either empty or in an incorrect format. Use the following format: 00000000", e);
            }
            return rval;
        }
    }
}
