/*
 * The header of a file cabinet. It adds a short database name, a colour kept as a hex string, and
 * a timestamp to the base settings header. GetColor and SetColor convert between that string and a
 * WPF Color, and ToString depends on GetColor. Query matching is left entirely to the base header.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Media;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class FileCabinetHeader : SettingsHeader
    {
        private String shortDBName;

        /// <summary>
        /// Eight hex digits in alpha, red, green, blue order, which is the form SetColor writes and
        /// GetColor reads.
        /// </summary>
        private String colorAsString;

        /// <summary>
        /// The setter is internal, so code outside this assembly can only read the timestamp, while
        /// the serializer can still fill it in.
        /// </summary>
        private Int64 timestamp;

        #region Public Properties

        [DataMember()]
        public String ShortDBName
        {
            get
            {
                return shortDBName;
            }
            set
            {
                shortDBName = value;
            }
        }

        [DataMember()]
        public String ColorAsString
        {
            get
            {
                return colorAsString;
            }
            set
            {
                colorAsString = value;
            }
        }

        [DataMember()]
        public Int64 Timestamp
        {
            get
            {
                return timestamp;
            }
            internal set
            {
                timestamp = value;
            }
        }

        #endregion Public Properties
        
        #region Constructors
        /// <summary>
        /// Standard Constructor
        /// </summary>
        public FileCabinetHeader()
            : base()
        {

        }

        #endregion Constructors

        #region Automatic Generated Methods

        /// <summary>
        /// The string is split into four two-digit hex pairs in A, R, G, B order. "FF102030", for
        /// example, gives A=255, R=16, G=32, B=48. A string shorter than eight characters throws
        /// ArgumentOutOfRangeException from Substring, non-hex digits throw FormatException, and
        /// any characters after the eighth are ignored.
        /// </summary>
        public Color GetColor()
        {

            // A null or empty string gives fully transparent black, not an exception.
            if (String.IsNullOrEmpty(ColorAsString))
                return Color.FromArgb(0, 0, 0, 0);

            return Color.FromArgb(Convert.ToByte(ColorAsString.Substring(0, 2), 16),
                                    Convert.ToByte(ColorAsString.Substring(2, 2), 16),
                                    Convert.ToByte(ColorAsString.Substring(4, 2), 16),
                                    Convert.ToByte(ColorAsString.Substring(6, 2), 16));
        }

        public void SetColor(Color value)
        {
            // "X2" writes each byte as exactly two uppercase hex digits, zero-padded, so the
            // result is always eight characters and GetColor reads it back unchanged.
            ColorAsString = value.A.ToString("X2") + value.R.ToString("X2") + value.G.ToString("X2") + value.B.ToString("X2");
        }

        #endregion Automatic Generated Methods

        #region Overrides

        /// <summary>
        /// Both return paths give the base result, so which headers match depends only on
        /// SettingsHeader.IsSuitedToQuery.
        /// </summary>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool isSuitedToQuery = base.IsSuitedToQuery(query);
            var q = query as FileCabinetQuery;
            if (q == null)
                return isSuitedToQuery;

            return isSuitedToQuery;
        }

        public override string ToString()
        {
            // Because GetColor is called here, a malformed ColorAsString makes ToString throw as
            // well.
            return String.Format("File Cabinet " + base.ToString() + ", Color({0})",
                                 GetColor().ToString());
        }

        #endregion Overrides

    }
}
