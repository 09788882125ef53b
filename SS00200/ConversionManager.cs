/*
 * Builds, for one parameter row, a table from conversion-method byte codes to ready-made converter
 * objects, and a second fixed table from calculation codes to operator objects.
 * ConversionManager's constructor reads the row's address, data type, length and decimal places
 * and the map row's condition IDs. It hands them, with the shared result collector and datasets,
 * to each converter; a null AxisManager swaps in offline converters for the amplifier-based
 * methods. Callers take a copy of the table through CreateConversionDictionary and pick a
 * converter by method code, as the offline decide-condition converter does.
 */
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00200.ConversionType;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00200.ConversionType.Calc;


namespace CalvaVik.SetupSystem.SS00200
{
    public class ConversionManager
    {
        /// <summary>
        /// Filled only in the constructor, with one converter per method code, and only read
        /// afterwards.
        /// </summary>
        private Dictionary<byte, ConversionBase> ConversionConstructors;

        /// <summary>
        /// Returns a new dictionary with the same key/converter pairs, so adding or removing keys
        /// in the result leaves this manager's table intact, while the converter objects themselves
        /// are shared by both.
        /// </summary>
        public Dictionary<byte, ConversionBase> CreateConversionDictionary()
        {
            Dictionary<byte, ConversionBase> copy = new Dictionary<byte, ConversionBase>();
            foreach (KeyValuePair<byte, ConversionBase> pair in ConversionConstructors)
            {
                copy.Add(pair.Key, pair.Value);
            }
            return copy;
        }

        public ConversionManager( IConversionResultCollector collector, DSConversion.TBL_050_ConversionMapRow condition, DSParameter.TBL_ParameterInfoRow row
                                 ,DSParameter dsSrc, DSParameter dsDest, DSConversion dsConversionMap , AxisManager Axis)
        {

            // Null columns fall back to defaults: 0 decimal places here, and -1 for both condition
            // IDs below when the map row holds none.
            byte pointUnderLen = 0;
            if (!row.IsPointUnderLenNull())
                pointUnderLen = row.PointUnderLen;

            int conditionID = -1;
            if (!condition.IsConditionIDNull())
                conditionID = condition.ConditionID;

            int defaultConditionID = -1;
            if (!condition.IsDefaultConditionIDNull())
                defaultConditionID = condition.DefaultConditionID;

            ConversionConstructors = new Dictionary<byte, ConversionBase>();
            ConversionConstructors.Add((byte)ConversionMethod.Through     , new ConversionBase(collector));

            // With an axis, the amplifier converter is given the axis number, address and length;
            // without one it just returns the row's stored NowValue.
            if (Axis != null)
                ConversionConstructors.Add((byte)ConversionMethod.FromAmp, new ConversionFromAmp(collector,
                                             Axis.AxisNo, row.Address, row.DataLen));
            else
                ConversionConstructors.Add((byte)ConversionMethod.FromAmp, new ConversionFromAmpOffline(collector, row.NowValue));
            ConversionConstructors.Add((byte)ConversionMethod.FromFile    , new ConversionFromFile(collector, conditionID, row.Address,dsSrc,dsConversionMap));
            ConversionConstructors.Add((byte)ConversionMethod.Calculate,    new ConversionCalc( collector, conditionID, row.Address, 
		                              row.DataTypeCode, row.DataLen, pointUnderLen, dsSrc, dsConversionMap));
            ConversionConstructors.Add((byte)ConversionMethod.FileCondition, new ConversionFileCondition(collector, conditionID, row.Address,
                                                    dsSrc, dsConversionMap, row.DataTypeCode, row.DataLen, pointUnderLen));
            // Offline mode also picks the decide-condition variant, which resolves its chained
            // conversion through another ConversionManager built without an axis.
            if(Axis != null)
                ConversionConstructors.Add((byte)ConversionMethod.DecideCondition, new ConversionDecideCondition(collector, condition, row,
		                                dsSrc, dsDest, dsConversionMap, Axis));
            else
                ConversionConstructors.Add((byte)ConversionMethod.DecideCondition, new ConversionDecideConditionOffline(collector, condition, row, dsSrc, dsDest, dsConversionMap));
            ConversionConstructors.Add((byte)ConversionMethod.DefaultValue, new ConversionDefaultValue(collector, condition.DefaultValue,row.DataTypeCode, row.DataLen,pointUnderLen));
            // Unlike FromFile, Calculate, FileCondition and BitPosition, which get the condition
            // ID and the source dataset, this converter gets the default condition ID and the
            // destination dataset.
            ConversionConstructors.Add((byte)ConversionMethod.AmpCondition, new ConversionAmpCondition(collector, defaultConditionID, row.Address, dsDest, dsConversionMap,
                                                    row.DataTypeCode, row.DataLen, pointUnderLen));
            ConversionConstructors.Add((byte)ConversionMethod.BitPosition , new ConversionBitPosition(collector, conditionID, row.Address, row.DataTypeCode,row.DataLen,pointUnderLen,
                                                    dsSrc, dsConversionMap));
        }
    }

    //-----------演算子用Manager-------------------
    public class CalculationManager
    {
        /// <summary>
        /// Operator objects keyed by Calculation code, filled once in the constructor.
        /// </summary>
        private Dictionary<byte, Operators> CalculationConstructors;

        /// <summary>
        /// The same shallow copy as CreateConversionDictionary: a new key table that shares the
        /// operator instances.
        /// </summary>
        public Dictionary<byte, Operators> CreateCalcDictionary()
        {
            Dictionary<byte, Operators> copy = new Dictionary<byte, Operators>();
            foreach (KeyValuePair<byte, Operators> pair in CalculationConstructors)
            {
                copy.Add(pair.Key, pair.Value);
            }
            return copy;
        }

        public CalculationManager()
        {

            CalculationConstructors = new Dictionary<byte, Operators>();
            // None maps to the base Operators type rather than to a derived operator.
            CalculationConstructors.Add((byte)Calculation.None,              new Operators());
            CalculationConstructors.Add((byte)Calculation.Addition,          new Addition());
            CalculationConstructors.Add((byte)Calculation.Subtraction,       new Subtraction());
            CalculationConstructors.Add((byte)Calculation.Multiplication,    new Multiplication());
            CalculationConstructors.Add((byte)Calculation.Division,          new Division());
            CalculationConstructors.Add((byte)Calculation.RightBitShift,     new RightBitShift());
            CalculationConstructors.Add((byte)Calculation.LeftBitShift,      new LeftBitShift());
            CalculationConstructors.Add((byte)Calculation.Mask,              new Mask());

        }
    }

}
