/*
 * Holds a write mode and separate arrays of addresses and values as plain settable data, with no
 * checks on either.
 */
namespace CalvaVik.SetupSystem.SS09000
{
    internal class AddressWriteCommitEventArgs
    {
        internal enum TypeWriteMode
        {
            Line,
            All
        }

        /// <summary>
        /// Defaults to All, so a new instance reports All until WriteMode is set.
        /// </summary>
        TypeWriteMode mode = TypeWriteMode.All;
        internal TypeWriteMode WriteMode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// Null until assigned; nothing here ties its length to WriteValues.
        /// </summary>
        private string[] strWriteAddresses;
        internal string[] WriteAddresses
        {
            get { return strWriteAddresses; }
            set { strWriteAddresses = value; }
        }


        private string[] strWriteValues;
        internal string[] WriteValues
        {
            get { return strWriteValues; }
            set { strWriteValues = value; }
        }

    }      
}
