using System;
using System.Text;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using System.Globalization;
using System.Threading;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
namespace CalvaVik.SetupSystem.SS03000
{
    /// <summary>
    /// snapshot file i/o support (csv)
    /// </summary>
    public class SnapShotFileManager : IDisposable
    {
        /// <summary>
        /// The same identifier is written by saveFileHeader and required by HeaderReader, so
        /// changing it makes older files unreadable.
        /// </summary>
        private const SystemConstant.FILE_KBN FileTypeIdentifier = SystemConstant.FILE_KBN.Monitor;

        /// <summary>
        /// error message ID,ファイルを書き込むためのオープンに失敗しました。overwrite check and try to open
        /// </summary>
        private const string MsgID_CantOpenFile_Write = "MSG_W717";
        /// <summary>
        /// error message ID,ファイルの読み込みに失敗しました。try to open read exclusive
        /// </summary>
        private const string MsgID_CantOpenFile_Read  = "MSG_W030";

        /// <summary>
        /// error message ID,不正なファイル区分です。
        /// </summary>
        private const string MsgID_IllegalFileKbn     = "MSG_W701";

        /// <summary>
        /// error message ID,不正なファイル内容です。
        /// </summary>
        private const string MsgID_IllegalFileContent = "MSG_W702";

        /// <summary>
        /// error message ID,不正なファイル内容です。
        /// </summary>
        private const string MsgID_IllegalSection     = "MSG_W702";

        /// <summary>
        /// error message ID, 同一セクション内にキーの重複を検出しました。
        /// </summary>
        private const string MsgID_DuplicatedKey      = "MSG_W704";

        /// <summary>
        /// error message ID, セクション内に不足しているキーがあります。
        /// </summary>
        private const string MsgID_ContentNotEnough   = "MSG_W705";

        /// <summary>
        /// error message ID, 行不正です。
        /// </summary>
        private const string MsgID_IllegalLineFormat  = "MSG_W707";

        /// <summary>
        /// constant literal of prefix of hex value 
        /// </summary>
        private const string HexPrefix = "0x";

        /// <summary>
        /// csv format separator
        /// </summary>
        private const string FieldDelimiter     = ",";
        private const string SectionHeaderHead  = "[";
        private const string SectionHeaderTail  = "]";
        private const string FieldValueBooleanFalse = "0";
        private const string FieldValueBooleanTrue  = "1";

        //section name definitions
        //(ファイル区分セクションに関する定義)
        //#FILE_KBN: is not section header. Not include section name
        /// <summary>
        /// Section Name - FileInfo
        /// </summary>
        private const string Section_FileInfo                    = "FileInfo";
        //key of key-value pairs in section
        //(ファイル区分セクション内の各キーバリューペアのキー)
        private const string Key_FileInfo_AxisNo                 = "AxisNo"; //AMP軸番号
        private const string Key_FileInfo_Date                   = "Date";   //ファイル更新日時
        private const string Key_FileInfo_AmpID                  = "AmpID";
        private const string Key_FileInfo_AmpModel               = "AmpModel";
        private const string Key_FileInfo_MotorModel             = "MotorModel";

        //XXXセクションのヘッダ文字列
        //(XXXセクションのヘッダ文字列)
        //プロパティ⇔ヘッダ文字列の対応は固定。ファイル内容のヘッダ項目順と異なる場合もありえる
        private static readonly string[] Monitor_Headers = new string[]{
            "ParameterID","Symbol","ParameterName","Value","DataType","Unit","Address","DataTypeCode","ValueHex","LimitLower","LimitUpper","StandardValue","PointUnderLen","HelpCode","ParameterLevel"
        };
        private const string Section_Monitor      = "Monitor";

        /// <summary>
        /// get/set part of file info ( AxisNo, Date, .. )
        /// </summary>
        public FileInfoSection  FileInfo{ get;private set; }
        /// <summary>
        /// get/set part of monitor parameter value
        /// </summary>
        public MonitorSection   Monitor{ get;set; }

        private AccessMode accessMode;
        private StreamWriter  fileWriter;
        private TextFieldParser  fileReader;

        private bool detectedFileInfoSection;
        /// <summary>
        /// Set when the Monitor header is met. Together with detectedFileInfoSection it decides
        /// isDetectedNecessarySections.
        /// </summary>
        public bool detectedMonitor;

        /// <summary>
        /// constructor
        /// </summary>
        public SnapShotFileManager()
        {
            // The section objects are created once and only reset later, so references callers
            // hold to FileInfo and Monitor stay valid across loads.
            this.initProperties(); //instance creation only 1 time has bee done
            this.resetProperties();
        }

        public void Open(string filePath,AccessMode openAccessMode)
        {
            accessMode = openAccessMode;
            //TextFieldParser has limitation : can't handle escaped value including double quotation mark inside.
            if(accessMode == AccessMode.Write)
            {
                //write mode
                try
                {
                    // false means an existing file is truncated. Encoding.Unicode is UTF-16 little
                    // endian and must match the encoding used by the reader below.
                    fileWriter = new StreamWriter(filePath,false,Encoding.Unicode); //truncate mode, unicode text=utf-16 little endian
                }
                catch(Exception ex)
                {
                    //cant open snapshot file
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_CantOpenFile_Write,new string[]{ex.Message}),ex);
                }
            }else
            {
                //read mode
                try
                {
                    // Read mode uses the same UTF-16 encoding as Save.
                    fileReader = new TextFieldParser(filePath,Encoding.Unicode);
                    fileReader.TextFieldType = FieldType.Delimited;
                    fileReader.Delimiters = new string[]{","};
                    // Quoted fields are allowed, so values containing commas survive the round
                    // trip written by CsvUtils.CreateCsvLine.
                    fileReader.HasFieldsEnclosedInQuotes = true;
                    // Whitespace is kept here and trimmed per field by the section readers.
                    fileReader.TrimWhiteSpace = false;
                }
                catch(Exception ex)
                {
                    //cant open file for read
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_CantOpenFile_Read,new string[]{ex.Message}),ex);
                }
            }
        }

        /// <summary>
        /// file close
        /// </summary>
        public void Close()
        {
            // Only the handle opened for the current mode is non-null. Both are checked so Close
            // and Dispose can be called in either mode or repeatedly.
            if(fileWriter != null)
            {
                fileWriter.Close();
                fileWriter = null;
            }
            if(fileReader != null)
            {
                fileReader.Close();
                fileReader = null;
            }
        }

        /// <summary>
        /// save file with properties
        /// </summary>
        public void Save()
        {
            //compute number format is just protection during file save
            var prevCurrentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Invariant culture makes Date.ToString and number formatting independent of the
                // user's locale, so Load on another machine can parse what Save wrote.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                this.saveFileHeader(); //no section name
                this.saveSection_FileInfo();
                this.saveSection_Monitor();
            }
            finally
            {
                // The caller's culture is restored even when writing throws part way.
                Thread.CurrentThread.CurrentCulture = prevCurrentCulture;

            }
        }

        /// <summary>
        /// load file to properties
        /// </summary>
        public void Load()
        {
            //compute number format is just protection during file load
            var prevCurrentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Set before any parsing so DateTime.Parse in FileInfoReader uses the same culture
                // Save used.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // Values from a previous load are cleared first, so a failed load never leaves old
                // and new data mixed.
                this.resetProperties();

                //read file - consider HeaderSection,FileInfoSection,MonitorSection
                SectionReader sectReader = new HeaderReader();
                // The identifier line comes before any bracketed header, so reading starts in
                // HeaderReader with no previous section.
                sectReader.Enter(null);
                while(fileReader.EndOfData == false)
                {
                    //セクションヘッダ検出
                    //セクションヘッダが無い場合はもろもろ検出

                    //line by line
                    long lineNo    = fileReader.LineNumber;
                    string[] flds  = fileReader.ReadFields();

                    //read was success and line is valid
                    if(flds == null || flds.Length < 1){
                        // Blank lines, for which the parser returns no fields, are skipped and
                        // never reach a section reader.
                        continue;
                    }

                    //decode escaped value : remove escape char(") et undoubled enclosed value
                    for(int loop=0;loop<flds.Length;loop++)
                    {
                        // Decoding happens before header detection, so a quoted "[FileInfo]" is
                        // still treated as a header.
                        flds[loop] = CsvUtils.DecodeCsvValue(flds[loop]);
                    }

                    //try convert section header  ---------------------------
                    try
                    {
                        SectionReader sectReader2 = asSectionHeader(flds[0]);
                        if(sectReader2 == null)
                        {
                            //reader to target section data
                            sectReader.ProcessLine(flds,lineNo);
                        }else
                        {
                            //　※ EOL検出でDoeLeaveを発させる操作は、HeaderReader以外に対し行われる必要がある。
                            //    Debugで動かした印象は、セクションヘッダを示す行が一度以上現れないと、DoEnterが一度も発生しな。
                            //　　that's strange to unit test. leave & enter action should be fired as much as suit to not only HeaderSection
                            sectReader.Leave(sectReader2);
                            sectReader2.Enter(sectReader);
                            sectReader = sectReader2;
                        }
                    }catch(Exception ex)
                    {
                        throwConvertedException(ex,lineNo);
                        // throwConvertedException returns normally only for exception types it
                        // does not map, such as SetupApplicationException from section checks, so
                        // those are rethrown here unchanged with their own message.
                        throw ;
                    }//end of try

                }//end of while file loop
                // The last section is left with no successor so its completeness check still runs.
                // A file with no section header at all ends in HeaderReader.Leave(null), which
                // rejects it because FileInfo never followed the identifier.
                sectReader.Leave(null);//next section is none

                //regulation check for necessary sections not included in SectionReader
                if(!this.isDetectedNecessarySections())
                {
                    //regulation error
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }finally
            {
                Thread.CurrentThread.CurrentCulture = prevCurrentCulture;
            }
        }

        /// <summary>
        /// get if all necessary sections were detected from file without error
        /// </summary>
        /// <returns>true: detected</returns>
        public bool isDetectedNecessarySections()
        {
            //階層の関係外で、必ず在る必要のあるセクション
            if(!this.detectedFileInfoSection || !this.detectedMonitor)
            {
                //XXXセクション検出失敗。ファイル内容を見直して下さい
                return false;
            }

            //ここまで来たら中身不正ないはずよ
            return true;
        }

        /// <summary>
        /// implemtation of dispose method of IDisposable
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }

    #region "property instance management"

        /// <summary>
        /// initialize shared by item class(FileInfo,Monitor)
        /// </summary>
        private void initProperties()
        {
            this.FileInfo          = new FileInfoSection();
            this.Monitor = new MonitorSection();
        }

        /// <summary>
        /// clear properties except sharing instances
        /// reset value deals as the same as the case no ini file exists
        /// </summary>
        private void resetProperties()
        {
            this.FileInfo.Reset();
            this.Monitor.Reset();
            this.detectedFileInfoSection = false;
            this.detectedMonitor = false;
        }

    #endregion　//property instance management

        /// <summary>
        /// make section header string
        /// </summary>
        /// <param name="sectionName">section name</param>
        /// <returns>section header string for csv</returns>
        private string  makeSectionHeader(string sectionName)
        {
            // For example "FileInfo" becomes "[FileInfo]", which extractSectionName turns back
            // into the name.
            return SectionHeaderHead + sectionName + SectionHeaderTail;
        }

        /// <summary>
        /// save file info section
        /// </summary>
        private void saveFileHeader()
        {
            // This must be the first line. HeaderReader compares its first field to this exact
            // string after trimming.
            string formattedString = SystemConstant.GetDataFileIdentifier(SnapShotFileManager.FileTypeIdentifier);
            fileWriter.WriteLine(formattedString);
        }

        private void saveSection_FileInfo()
        {
            //section header string
            fileWriter.WriteLine(this.makeSectionHeader(SnapShotFileManager.Section_FileInfo));

            string lineStr;
            //AMP axis no
            const bool DOUBLE_QUOTATION_ESCAPE = true;
            // AxisNo.Value throws if the axis number was never set, so FileInfo must be filled
            // before Save.
            lineStr = CsvUtils.CreateCsvLine(DOUBLE_QUOTATION_ESCAPE,SnapShotFileManager.Key_FileInfo_AxisNo,this.FileInfo.AxisNo.ToString("X"));
            fileWriter.WriteLine(lineStr);

            //date
            lineStr = CsvUtils.CreateCsvLine(DOUBLE_QUOTATION_ESCAPE,SnapShotFileManager.Key_FileInfo_Date,this.FileInfo.Date.ToString());
            fileWriter.WriteLine(lineStr);

            //AmpID
            lineStr = CsvUtils.CreateCsvLine(DOUBLE_QUOTATION_ESCAPE,SnapShotFileManager.Key_FileInfo_AmpID,this.FileInfo.AmpID);
            fileWriter.WriteLine(lineStr);
            
            //AmpModel
            lineStr = CsvUtils.CreateCsvLine(DOUBLE_QUOTATION_ESCAPE,SnapShotFileManager.Key_FileInfo_AmpModel,this.FileInfo.AmpModel);
            fileWriter.WriteLine(lineStr);

            //Motor Model
            lineStr = CsvUtils.CreateCsvLine(DOUBLE_QUOTATION_ESCAPE,SnapShotFileManager.Key_FileInfo_MotorModel,this.FileInfo.MotorModel);
            fileWriter.WriteLine(lineStr);
        }

        private void saveSection_Monitor()
        {
            //セクションヘッダ
            fileWriter.WriteLine(this.makeSectionHeader(SnapShotFileManager.Section_Monitor));
                       
            //headers
            StringBuilder sb = new StringBuilder();
            foreach(string header in Monitor_Headers){
                sb.Append(header);
                sb.Append(FieldDelimiter);//,
            }
            // This drops the delimiter appended after the last title, so the row has 15 names and
            // 14 commas.
            sb.Remove(sb.Length-1,1); //remove ',' at end
            fileWriter.WriteLine(sb.ToString()); //add line ending

            //data lines
            foreach(MonitorData monData in Monitor.Values){
                List<string> lineFlds = new List<string>();

                // ParamID and Address are read with .Value, so every row must have both set before
                // Save. Rows created by Load always do.
                lineFlds.Add(monData.ParamID.Value.ToString("X2"));
                lineFlds.Add(monData.Symbol);
                lineFlds.Add(monData.ParameterName);
                lineFlds.Add(monData.ValueDisplay);
                lineFlds.Add(monData.DataType);
                lineFlds.Add(monData.Unit);

                // Six hex digits with the "0x" prefix, for example 43981 is written as "0x00ABCD".
                // GetHexContent requires that prefix on load.
                lineFlds.Add(HexPrefix + monData.Address.Value.ToString("X6"));
                lineFlds.Add(monData.DataTypeCode);
                lineFlds.Add(monData.Value);
                lineFlds.Add(monData.LimitLower);
                lineFlds.Add(monData.LimitUpper);
                lineFlds.Add(monData.StandardValue);
                // Written in hex with no prefix. Load parses it as hex and treats an empty cell as
                // 0.
                lineFlds.Add(monData.PointUnderLen.ToString("X"));

                {//nullable
                    // A null HelpCode is written as an empty cell, which Load reads back as null.
                    string  val = (monData.HelpCode!= null) ? monData.HelpCode.Value.ToString() : string.Empty;
                    lineFlds.Add(val);                    
                }

                lineFlds.Add(monData.ParameterLevel);
                //escape
                string lineStr = CsvUtils.CreateCsvLine(lineFlds.ToArray());
                //write csv
                fileWriter.WriteLine(lineStr);
            }
        }
        #region "load"
        //ファイルに書かれたセクション名を抜き出す
        private string extractSectionName(string field){
            //検出結果
            string detectedSectionName = null;
            //instance creation should occur only detection
            //check head and tail of  section mark(bracket)
            if(field.StartsWith(SectionHeaderHead)  && field.EndsWith(SectionHeaderTail))
            {
                //セクションヘッダ文字列判定
                //[ ]の長さを算出
                int intLen = field.Length - SectionHeaderHead.Length - SectionHeaderTail.Length;
                //文字列を切り出す
                detectedSectionName = field.Substring(SectionHeaderHead.Length,intLen);
            }
            return detectedSectionName;
        }

        //ファイルに現れたフィールド文字列が、セクションの始まりを提示していること　であるか判断する。
        //セクションの途中に、再度セクションの始まりが現れることは無いものとする。
        private SectionReader asSectionHeader(string field){
            //セクション名を求める
            string secName = extractSectionName(field);
            // A null name means the line is not a section header, so it is data for the current
            // section.
            if(secName == null){
                return null;//クラス近辺に当てはまるセクションヘッダではない
            }
            
            SectionReader sectionObj = null;
            if(FileInfoReader.IsSectionHeader(secName)){
                
                // Each known section may appear at most once in a file. A second header for it is
                // rejected.
                if(this.detectedFileInfoSection){
                    //出現は高々一部です
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }else{
                    this.detectedFileInfoSection = true;
                }
                sectionObj = new FileInfoReader(this.FileInfo);
            }else if(MonitorReader.IsSectionMonitor(secName)){
                
                if(this.detectedMonitor){
                    //出現は高々一部です
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }else{
                    this.detectedMonitor = true;
                }
                sectionObj = new MonitorReader(this.Monitor);
            }else{
                // Unknown bracketed sections are read past without storing anything and always
                // count as complete.
                sectionObj = new SkipReader(secName);
            }
            return sectionObj;
        }

        /// <summary>
        /// FormatException, OverflowException and the field-count and range exceptions all map to
        /// the line-format message. KeyDuplicationException maps to the duplicated-key message. Any
        /// other type makes this method return without throwing.
        /// </summary>
        private void throwConvertedException(System.Exception ex,long lineNo){
            string lineNoMsg = lineNo.ToString();
            if(ex is FormatException){
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalLineFormat,new string[]{lineNoMsg}),ex);
            }
            else if(ex is OverflowException){
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalLineFormat,new string[]{lineNoMsg}),ex);
            }
            else if(ex is KeyDuplicationException){
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_DuplicatedKey,new string[]{lineNoMsg}),ex);
            }
            else if(ex is OutOfRangeException){
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalLineFormat,new string[]{lineNoMsg}),ex);
            }
            else if(ex is FieldNotEnoughException){
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalLineFormat,new string[]{lineNoMsg}),ex);
            }
        }
        #endregion

        #region "sub class"
        
        //Property classes which related to sections of snapshot file
        //File Info
        public class FileInfoSection
        {
            //AMP axis no
            private byte?    propAxisNo;
            public byte AxisNo
            {
                get{
                    // This throws InvalidOperationException after Reset or before any load,
                    // because the backing value is null.
                    return this.propAxisNo.Value;
                }
                set{
                    this.propAxisNo = value;
                }
            }

            private DateTime? propDate;
            public DateTime Date
            {
                get{
                    // An unset date reads as DateTime.MinValue, the same value Load stores for an
                    // unparsable date.
                    if(this.propDate == null)
                        return DateTime.MinValue;

                    return this.propDate.GetValueOrDefault();
                }
                set{
                    this.propDate = value;
                }
            }

            //Amp ID
            public string AmpID {
                get;
                set;
            }

            //Amp Model
            public string AmpModel{
                get;
                set;
            }

            //Motor Model
            public string MotorModel{
                get;
                set;
            }

            public void Reset(){
                this.propAxisNo = null;
                this.propDate = null;
                this.AmpID = null;
                this.AmpModel = null;
                this.MotorModel = null;
            }
        }
        
        /// <summary>
        /// data of each row of monitor list
        /// </summary>
        public class MonitorData{
            /// <summary>
            /// constructor
            /// </summary>
            public MonitorData()
            {
                this.ParamID = null;
                this.Symbol = string.Empty;
                this.ParameterName = string.Empty;
                this.ValueDisplay = string.Empty;
                this.Value = string.Empty;
                this.DataType = null;
                this.Unit = string.Empty;
                
                this.Address = null;
                this.DataTypeCode = string.Empty;

                this.LimitLower = string.Empty;
                this.LimitUpper = string.Empty;
                this.StandardValue = string.Empty;
                this.PointUnderLen = 0;
                this.HelpCode = null;
                this.ParameterLevel = string.Empty;
            }

            //28335.mon format
            public byte?    ParamID            { get; set; } //パラメータID
            public string   Symbol             { get; set; }
            public string   ParameterName      { get; set; } //呼称
            public string   ValueDisplay       { get; set; } //値表示
            public string   DataType           { get; set; } //データ種別
            public string   Unit               { get; set; } //単位
            
            public int?     Address            { get; set; } //アドレスX"000000～FFFFFF
            public string   DataTypeCode       { get; set; } //データ型 (上位8bit)
            
            public string   Value              { get; set; } //データ
            public string   LimitLower         { get; set; } //下限値
            public string   LimitUpper         { get; set; } //上限値
            public string   StandardValue      { get; set; } //標準値
            public byte     PointUnderLen      { get; set; } //小数点以下桁数
            public short?   HelpCode           { get; set; } //ヘルプ
            public string   ParameterLevel     { get; set; } //内容レベル
        }

        /// <summary>
        /// get/set part of monitor values
        /// </summary>
        public class MonitorSection
        {
            /// <summary>
            /// constructor
            /// </summary>
            public MonitorSection()
            {
                this.Values   = new List<MonitorData>();
            }

            public List<MonitorData> Values    { get; private set; }
            
            /// <summary>
            ///  clear
            /// </summary>
            public void Reset(){
                this.Values.Clear();
            }
        }
        
        /// <summary>
        /// exception - header key string has been detected in each section
        /// </summary>
        class KeyDuplicationException : Exception{
            /// <summary>
            /// constructor
            /// </summary>
            public KeyDuplicationException(){
                
            }
        }
        
        /// <summary>
        /// exception - number of field is out of range
        /// </summary>
        class OutOfRangeException : Exception{
            /// <summary>
            /// constructor
            /// </summary>
            public OutOfRangeException(){
                
            }
        }
        
        /// <summary>
        /// exception of not enough number of field at one line
        /// </summary>
        class FieldNotEnoughException : Exception{
            /// <summary>
            /// constructor
            /// </summary>
            public FieldNotEnoughException(){
                
            }
        }

        //the common part of classes divided file section 
        abstract class SectionReader{
            public abstract void ProcessLine(string[] lineFields,long lineNo);

            public SectionReader(string sectionName){
                this.SectionName = sectionName;
            }

            //name of called section
            public string SectionName{get;private set;}
            public virtual void Enter(SectionReader prevSection){
                
            }

            /// <summary>
            /// Each reader sets SectionEnough before calling this base method. Left false, it
            /// produces the missing-key error.
            /// </summary>
            public virtual void Leave(SectionReader nextSection){
                if(!this.SectionEnough){
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_ContentNotEnough));
                }
            }

            protected bool SectionEnough {get;set;}
            protected void ValidateDuplication(bool detected){
                if(detected){
                    throw new KeyDuplicationException();
                }
            }

            protected string GetHexContent(string field){
                // Hex fields must start with exactly "0x". For example "0x1F" gives "1F", and "1F"
                // alone throws FormatException.
                if(!field.StartsWith(HexPrefix)){
                    throw new FormatException("Need hex value");
                }
                return field.Substring(HexPrefix.Length);
            }
        }

        //Note. sections outside specific sections like fileinfo,setiing,list,ssource
        //this  class reads header information of file section
        class HeaderReader : SectionReader{

            //file info header string's requirement from product
            //ファイル区分 previuos section
            public HeaderReader() : base("FILE_KBN:"){ //#FILE_KBN: is not section header. Not include section name
                
            }

            //end of this section
            public override void Leave(SectionReader nextSection){
                //inspection type of file
                base.Leave(nextSection);
                // The identifier line must be followed directly by the FileInfo section. Any other
                // first section, or end of file, is rejected as illegal content.
                if(nextSection == null || nextSection.SectionName != Section_FileInfo){
                    //file format error - next of file info is not file info;
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }

            ///read line
            public override void ProcessLine(string[] lineFields,long lineNo){
                //compare hard cording vs property class
                string fileInfoString = SystemConstant.GetDataFileIdentifier(SnapShotFileManager.FileTypeIdentifier);
                if(lineFields.Length <= 0){
                    //no identifier
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileKbn));
                }
                // Surrounding spaces are trimmed, so " id " still matches the identifier, but the
                // comparison is case-sensitive.
                string value = lineFields[0].Trim();//切り出した前後のスペース消去時は？
                //http://msdn.microsoft.com/ja-jp/library/yxhx8d17.aspx
                if(value != fileInfoString){
                    //no identifier
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileKbn));
                }
                //read success is enogh
                this.SectionEnough = true;
            }
        }

        //section skipped by reader
        class SkipReader : SectionReader{
            public SkipReader(string sectionName) : base(sectionName){
                // Skipped sections have no required content, so leaving them never fails.
                this.SectionEnough = true;
            }
            
            public override void ProcessLine(string[] lineFields,long lineNo){
                //do not process
            }
        }

        private class FileInfoReader : SectionReader{
            public static bool IsSectionHeader(string sectionName){
                return sectionName == Section_FileInfo;
            }

            //constructor
            private SnapShotFileManager.FileInfoSection storeInfo;
            public FileInfoReader(SnapShotFileManager.FileInfoSection fileInfo) : base(Section_FileInfo){
                //regist place to store setting file info
                this.storeInfo = fileInfo;
            }

            //遷移チェック.section enter
            public override void Enter(SectionReader prevSection){
                base.Enter(prevSection);
                
                // FileInfo is accepted only right after the identifier line, matching the check in
                // HeaderReader.Leave from the other side.
                if(prevSection == null || prevSection.SectionName != "FILE_KBN:"){
                    //file format error ファイル区分で始まっていない
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }

            //necessary inner key check - section leave
            private bool detectedAxisNo;    //all false
            private bool detectedDate;
            private bool detectedAmpID;
            private bool detectedAmpModel;
            private bool detectedMotorModel;
            public override void Leave(SectionReader nextSection){
                // All five FileInfo keys must appear once before the section is left, or loading
                // stops with a missing-key error.
                this.SectionEnough = this.detectedAxisNo 
                        && this.detectedDate 
                        && this.detectedAmpID 
                        && this.detectedAmpModel
                        && this.detectedMotorModel;
                base.Leave(nextSection);
            }
            
            public override void ProcessLine(string[] lineFields,long lineNo){

                //cell number
                if(lineFields.Length < 2){
                    throw new FieldNotEnoughException();
                }
                
                //key of index 0, value of index 1
                string key = lineFields[0].Trim();
                string value = lineFields[1].Trim();
                //key match
                switch(key){
                    case SnapShotFileManager.Key_FileInfo_AxisNo:{
                        // A key repeated within the section throws KeyDuplicationException, which
                        // Load turns into the duplicated-key message with the line number.
                        this.ValidateDuplication(this.detectedAxisNo);
                        //no error - axis no
                        this.storeInfo.AxisNo = byte.Parse(value.Trim(),NumberStyles.HexNumber);
                        if(!CommonUtil.IsValidAxisNo(this.storeInfo.AxisNo)){
                            throw new OutOfRangeException();
                        }
                        this.detectedAxisNo = true;
                        break;
                    }
                    case SnapShotFileManager.Key_FileInfo_Date:{
                        this.ValidateDuplication(this.detectedDate);
                        //no error - date yet-no data is permitted
                        try{
                            // Parsing runs under the invariant culture set in Load, so it matches
                            // the format Save wrote. Any unparsable or empty date is accepted and
                            // stored as DateTime.MinValue instead of failing the load.
                            this.storeInfo.Date = DateTime.Parse(value);
                        }catch{
                            this.storeInfo.Date = DateTime.MinValue;
                        }
                        this.detectedDate = true;
                        break;
                    }
                    case SnapShotFileManager.Key_FileInfo_AmpID:{
                        this.ValidateDuplication(this.detectedAmpID);
                        var tempAmpID = value.Trim();
                        if(tempAmpID.Length < 8)
                        {
                            // Short IDs are left-padded with zeros to 8 characters. For example
                            // "1234" becomes "00001234". Longer IDs are kept as they are.
                            tempAmpID = tempAmpID.PadLeft(8, '0');
                        }
                        this.storeInfo.AmpID = tempAmpID;
                        this.detectedAmpID = true;
                        break;
                    }
                    case SnapShotFileManager.Key_FileInfo_AmpModel:{
                        this.ValidateDuplication(this.detectedAmpModel);
                        this.storeInfo.AmpModel = value.Trim();
                        this.detectedAmpModel = true;
                        break;
                    }
                    case SnapShotFileManager.Key_FileInfo_MotorModel:{
                        this.ValidateDuplication(this.detectedMotorModel);
                        this.storeInfo.MotorModel = value.Trim();
                        this.detectedMotorModel = true;
                        break;
                    }
                    // Unknown keys are ignored, so extra lines in FileInfo do not fail the load.
                    default:{
                        break;//nop
                    }
                }
            }
        }
        
        private class MonitorReader : SectionReader
        {                    
            public static bool IsSectionMonitor(string sectionName){
                return sectionName == Section_Monitor;
            }
            
            //constructor
            public MonitorReader(SnapShotFileManager.MonitorSection monitor) : base(Section_Monitor){
                this.monitor = monitor;
                // The shared list is cleared here as well as in Reset, so rows are only ever
                // appended from this one reader.
                this.monitor.Values.Clear();
            }
            
            public override void Enter(SectionReader prevSection)
            {
                base.Enter(prevSection);

                // Monitor must come right after FileInfo. With an unknown section between them the
                // previous reader is a SkipReader and the file is rejected.
                if(prevSection == null || prevSection.SectionName != SnapShotFileManager.Section_FileInfo){
                    //file format error - item is registed before filedinfo's security
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }
            
            public override void Leave(SectionReader nextSection)
            {
                // The Monitor section is complete once it holds at least one data row. A section
                // with only the title row fails on Leave.
                this.SectionEnough = this.detectedData;//no mutual dependency check - no limitation of number of data
                base.Leave(nextSection);
            }

            public override void ProcessLine(string[] lineFields,long lineNo)
            {
                string firstCell = lineFields[0].Trim();
                // The column-title row is recognised only by its first cell and skipped. Columns
                // are then read by position, so data rows must use the Monitor_Headers order even
                // if the title row lists them differently.
                if(lineFields[0].Trim() == Monitor_Headers[0])                    
                {
                    return;
                }
                // Each data row needs at least the 15 columns in Monitor_Headers. Extra trailing
                // fields are ignored.
                if(lineFields.Length < Monitor_Headers.Length)
                {
                    throw new FieldNotEnoughException();
                }
                
                MonitorData monData = new MonitorData();//make new each line  

                //change char cell value
                firstCell = lineFields[0].Trim();
                // ParamID is hex without a prefix, as Save writes it with "X2". For example "1A"
                // gives 26, and a value above "FF" throws OverflowException, which is reported as
                // an illegal line.
                monData.ParamID = byte.Parse(firstCell,NumberStyles.HexNumber);
                
                monData.Symbol = lineFields[1].Trim();
                monData.ParameterName = lineFields[2].Trim();
                monData.ValueDisplay = lineFields[3].Trim();
                monData.DataType = lineFields[4].Trim();
                monData.Unit = lineFields[5].Trim();
                
                firstCell = lineFields[6].Trim();
                // Address must carry the "0x" prefix that Save adds. For example "0x00ABCD" gives
                // 43981.
                monData.Address = int.Parse( this.GetHexContent(firstCell) , NumberStyles.HexNumber);
                monData.DataTypeCode = lineFields[7].Trim();
                monData.Value = lineFields[8].Trim();
                
                monData.LimitLower = lineFields[9].Trim();
                monData.LimitUpper = lineFields[10].Trim();
                monData.StandardValue = lineFields[11].Trim();
                
                firstCell = lineFields[12].Trim();
                // An empty decimal-places cell loads as 0. Otherwise it is hex, matching the "X"
                // format used in Save.
                if(string.IsNullOrEmpty(firstCell)==true){
                    monData.PointUnderLen = 0;
                }else{
                    monData.PointUnderLen = byte.Parse(firstCell,NumberStyles.HexNumber);
                }
                
                firstCell = lineFields[13].Trim();
                // An empty HelpCode cell means no help code. A non-empty one is parsed as decimal,
                // matching the plain ToString in Save.
                if(string.IsNullOrEmpty(firstCell)==true){//nullable
                    monData.HelpCode = null;
                }else{
                    // A value outside the short range throws OverflowException, which is reported
                    // as an illegal line format.
                    monData.HelpCode = short.Parse(firstCell);
                }

                monData.ParameterLevel = lineFields[14].Trim();

                this.monitor.Values.Add(monData);
                this.detectedData = true;
            }
            
            private MonitorSection monitor;
            private bool detectedData;

        }
        
        /// <summary>
        /// enumeration for file access mode
        /// </summary>
        public enum AccessMode
        {
            /// <summary>
            /// read mode. this dont cause data driven
            /// </summary>
            Read,
            
            /// <summary>
            /// write mode. this cause overwrite data. use in case save current data / overwrite
            /// </summary>
            Write
        }
        #endregion

    }
}
