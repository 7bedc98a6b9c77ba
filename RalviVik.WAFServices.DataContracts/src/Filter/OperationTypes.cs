using System;
using System.Linq;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Filter
{
  /// <summary>
  /// These are the possible operations of a condition when searching for documents in the database.  
  /// </summary>
  [DataContract(Namespace = URLConstants.WAFSettingsNamespace_Filter)]
  public enum OperationTypes
  {
    /// <summary>
    /// Equal 1st.Value="B" 2nd.Value.All = "A" 
    /// </summary>
    [EnumMember]
    And = 0,
    /// <summary>
    /// Equal 1.Value="B" 2.Value.All = "A" 
    /// </summary>
    [EnumMember]
    Or = 1,
    /// <summary>
    /// True if 1.Value smaller this-Value 
    /// </summary>
    [EnumMember]
    Less = 2,
    /// <summary>
    /// True if 1.Value greater than PValue2.Value
    /// </summary>
    [EnumMember]
    More = 3,
    /// <summary>
    /// True if 1.Value equals 2.Value  
    /// </summary>
    [EnumMember]
    Equal = 4,
    /// <summary>
    /// True if 1.Value different from 2.Value 
    /// </summary>
    [EnumMember]
    Different = 5,
    /// <summary>
    /// True wenn 1.Value smaller or eqal to this-Value 
    /// </summary>
    [EnumMember]
    LessEqual = 6,
    /// <summary>
    /// True wenn 1.Value greater than or equal to this-value 
    /// </summary>
    [EnumMember]
    MoreEqual = 7,
    /// <summary>
    /// True if 1.Value equals 2.Value  
    /// </summary>
    [EnumMember]
    Is = 8,
    /// <summary>
    /// True, if 1.Value is related to 2.Value    
    /// Only if more than 2 indexed fields are concerned
    /// </summary>
    [EnumMember]
    In = 9,
    /// <summary>
    /// Like behaves similar to 1.Value="*text*"    
    /// </summary>
    [EnumMember]
    Like = 10,
    /// <summary>
    /// Range searches in both directions   
    /// </summary>
    [EnumMember]
    Range = 11,
    /// <summary>
    /// Like behaves similar to 1.Value="*text*"    
    /// </summary>
    [EnumMember]
    Contain = 12,
    /// <summary>
    /// this is used to say not contains, not in, etc
    /// </summary>
    [EnumMember]
    Not = 13,
    /// <summary>
    /// this is used to say not contains, not in, etc
    /// </summary>
    [EnumMember]
    Free = 14,
    
    /// <summary>
    /// for freetext search, just means that the given text needs to be at the beginnign of a word (no wildcard)
    /// </summary>
    [EnumMember]
    StartsWith,
    /// <summary>
    /// for freetext search, just means that the given text needs to be at the end of a word (no wildcard)
    /// </summary>
    [EnumMember]
    EndsWith
  }
}
