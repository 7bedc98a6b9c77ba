/*
 * Serializable token settings: usage kind, lifetime and the modules allowed to use the token. The
 * lifetime travels as a string and is read back through Lifetime. TargetModules stays null until
 * it is set.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices
{
    [DataContract(Namespace = "http://dev.ralvivik.com/wafservice")]
    public class TokenDetails
    {
        public TokenDetails()
        {
            // Defaults to single use and zero lifetime, so LifetimeAsString starts as "00:00:00".
            Usage = TokenType.SingleUsage;
            Lifetime = TimeSpan.Zero;
        }

        [DataMember]
        public TokenType Usage
        {
            get;
            set;
        }

        [DataMember]
        public string LifetimeAsString
        {
            get;
            set;
        }

        /// <summary>
        /// This property is not a DataMember. Its getter parses LifetimeAsString and returns zero
        /// when that is null or unparsable. For example, setting 1.5 hours stores "01:30:00", which
        /// reads back as 1.5 hours, while "abc" reads as zero.
        /// </summary>
        public TimeSpan Lifetime 
        {
            get {
                TimeSpan span = TimeSpan.Zero;
                if (TimeSpan.TryParse(LifetimeAsString, out span))
                    return span;
                else
                    return TimeSpan.Zero;
            }
            set {
                LifetimeAsString = value.ToString();
            }
        }

        /// <summary>
        /// Token can be allowed to be used by specific modules
        /// </summary>
        [DataMember]
        public List<DWProductTypes> TargetModules
        {
            get;
            set;
        }
    }
}
