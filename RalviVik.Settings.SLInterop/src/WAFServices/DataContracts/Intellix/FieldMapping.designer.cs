using System;

namespace RalviVik.WAFServices.DataContracts.Intellix
{
    using System.Xml.Serialization;
	using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using RalviVik.WAFServices.DataContracts.Common;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
	[System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/public/services/intellix")]
    public class FieldMapping {
        
        public const string DocType = "DocType";
        public const string Date = "Date";
        public const string Sender = "Sender";
        public const string Recipient = "Recipient";
        public const string Company = "Company";
        public const string ContactPerson = "ContactPerson";
        public const string CustomerNumber = "CustomerNumber";
        public const string ToBePaidOn = "ToBePaidOn";
        public const string DocumentNumber = "DocumentNumber";
        public const string Amount = "Amount";
        public const string VatId = "VatId";
        public const string Subject = "Subject";
        public const string CustomText1 = "CustomText1";
        public const string CustomText2 = "CustomText2";
        public const string CustomText3 = "CustomText3";
        public const string CustomText4 = "CustomText4";
        public const string CustomDate1 = "CustomDate1";
        public const string CustomDate2 = "CustomDate2";        
        public const string CustomAmount1 = "CustomAmount1";
        public const string CustomAmount2 = "CustomAmount2";

        private string fieldDBNameField;
        
        private string intellixFieldNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FieldDBName {
            get {
                return this.fieldDBNameField;
            }
            set {
                this.fieldDBNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntellixFieldName{
            get {
                return this.intellixFieldNameField;
            }
            set {
                this.intellixFieldNameField = value;
            }
        }

        /// <summary>
        /// Returns the matching FieldDBName for the given IntellixField
        /// </summary>
        /// <param name="dialogFields">Tuple(FieldName parameter, FieldType, SelectionList)</param>
        public static string GetMatchingDWField(string intellixField, IEnumerable<Tuple<string, DWFieldType, List<string>>> dialogFields)
        {
            HashSet<DWFieldType> allowedFieldTypes = GetMatchingDWFieldTypes(intellixField);
            IEnumerable<Tuple<string, DWFieldType, List<string>>> allowedFields = dialogFields.Where(fldPair => allowedFieldTypes.Contains(fldPair.Item2));

            var dialogFieldCandidates = allowedFields.Select(fldPair => Tuple.Create(fldPair.Item1, fldPair.Item3)).ToList();

            // iterate Soundex codes and set the verbosity, start with strict search and increase verbosity to the maximum (minimum soundex length is 2 - see Soundex() method)
            for (int soundex_code_length = intellixField.Length; soundex_code_length > 1; soundex_code_length--)
            {
                // soundex the intellix field name (N.B. compare the prefixes)
                string soundexIxField = Soundex(intellixField, soundex_code_length);
                foreach (var fieldNameAndValues in dialogFieldCandidates)
                {
                    // soundex the DWDialog field name (N.B. compare the prefixes)
                    foreach (string dlgFldValue in fieldNameAndValues.Item2)
                    {
                        string soundexDFld = Soundex(dlgFldValue, soundex_code_length);
                        // Compare the prefix soundex codes
                        if (soundexDFld == soundexIxField)                        
                            return fieldNameAndValues.Item1; // return the Parameter name of the field (N.B. not the formal DB fieldname)                                                                                  
                    }                                                        
                }
            }

            return null;
        }

        private static HashSet<DWFieldType> GetMatchingDWFieldTypes(string intellixField)
        {
            switch (intellixField)
            {
                case DocType:
                    return new HashSet<DWFieldType>{
                            DWFieldType.Text,
                            DWFieldType.Memo
                        };                    
                case Sender:
                case Recipient:
                case Company:
                case ContactPerson:
                case CustomerNumber:
                case DocumentNumber:
                case VatId:
                case Subject:
                case CustomText1:
                case CustomText2:
                case CustomText3:
                case CustomText4:
                    return new HashSet<DWFieldType>{
                            DWFieldType.Text,
                            DWFieldType.Memo,
                            DWFieldType.Date,
                            DWFieldType.Numeric
                        };                    
                case Date:
                case ToBePaidOn:
                case CustomDate1:
                case CustomDate2:                    
                    return new HashSet<DWFieldType>{
                            DWFieldType.Date
                        };                    
                case Amount:
                case CustomAmount1:
                case CustomAmount2:
                    return new HashSet<DWFieldType>{
                            DWFieldType.Numeric
                        };                    
                default:
                    return new HashSet<DWFieldType>();                    
            }
        }

        /// <summary>
        /// N.B. The minimum needed length for the Soundex-code is "2"
        /// </summary>
        private static string Soundex(string word, int length)
        {
            string soundexCode = string.Empty;            
            
            if (string.IsNullOrEmpty(word) == false && word.Length > 1)
            {
                word = word.ToUpper();

                int previous, current;
                previous = 0;
                current = 0;
                soundexCode += word[0];

                for (int i = 1; i < word.Length; i++)
                {
                    switch (word[i])
                    {
                        case 'A':
                        case 'E':
                        case 'H':
                        case 'I':
                        case 'O':
                        case 'U':
                        case 'W':
                        case 'Y':
                            current = 0;
                            break;

                        case 'B':
                        case 'F':
                        case 'P':
                        case 'V':
                            current = 1;
                            break;

                        case 'C':
                        case 'G':
                        case 'J':
                        case 'K':
                        case 'Q':
                        case 'S':
                        case 'X':
                        case 'Z':
                            current = 2;
                            break;

                        case 'D':
                        case 'T':
                            current = 3;
                            break;

                        case 'L':
                            current = 4;
                            break;

                        case 'M':
                        case 'N':
                            current = 5;
                            break;

                        case 'R':
                            current = 6;
                            break;
                    }

                    if (current != previous && current != 0)                    
                        soundexCode += current;                    

                    previous = current;
                    if (soundexCode.Length == length)                    
                        break;                    
                }

                soundexCode = soundexCode.PadRight(length, '0');
            }

            return soundexCode;
        }
    }
}
