/*
 * Adds range and unit fields to the partial NumericQuestion class and defines text and image
 * e-form items, the image carrying an Attachement.
 */
using System;
using System.Runtime.Serialization;

namespace HOPE.Types
{
    [Serializable]
    public partial class NumericQuestion
    {
        [DataMember] public decimal low;
        [DataMember] public decimal high;
        /// <summary>
        /// The new modifier hides an inherited unit member; code holding a base-type reference
        /// reads that member, not this field.
        /// </summary>
        [DataMember] public new Code unit;
    }

    [Serializable]
    [DataContract]
    public class EFormText : EFormItem
    {
    }

    [Serializable]
    [DataContract]
    public class EFormImage : EFormItem
    {
        [DataMember] public Attachement image;
    }
}
