/*
 * Extracts part of a text from a substring definition: a span at a character index, the text after
 * a prefix, before a postfix or between both, or items of a list split by an infix. Get dispatches
 * on the definition's runtime type. The between case chains the after and before steps, and a
 * single list item is a one-item range. Results are trimmed; a missing prefix or postfix, or an
 * out-of-range item, gives an empty result, and null or empty input is returned unchanged. The
 * Clone methods copy each definition's fields into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Recognition
{
	public class SubstringProcessor : ISubstringProcessor
	{
		public string Get(string input, SubstringDef substringSelection)
		{
			// Checked before the definition, so empty input is returned even with a null
			// definition.
			if (string.IsNullOrEmpty(input))
				return input;

			if (substringSelection == null)
				throw new ArgumentNullException("substringSelection");

			if (substringSelection is SubstringAt)
				return GetSubstringAt(input, substringSelection as SubstringAt);

			if (substringSelection is SubstringBetween)
				return GetSubstringBetween(input, substringSelection as SubstringBetween);

			if (substringSelection is SubstringAfter)
				return GetSubstringAfter(input, substringSelection as SubstringAfter);

			if (substringSelection is SubstringBefore)
				return GetSubstringBefore(input, substringSelection as SubstringBefore);

			if (substringSelection is SeparatedListItem)
			{
				string[] separatedItems;
				return GetSeparatedListItem(input, substringSelection as SeparatedListItem, out separatedItems);
			}

			throw new ArgumentException("Invalid SubstringDef type.");
		}

		public string Get(string input, SeparatedListItem subitemSelection, out string[] separatedItems)
		{
			if (string.IsNullOrEmpty(input))
			{
				separatedItems = new string[] { input };
				return input;
			}

			if (subitemSelection == null)
				throw new ArgumentNullException("subitemSelection");

			return GetSeparatedListItem(input, subitemSelection, out separatedItems);
		}

		public string[] GetRange(string input, SeparatedListItemRange subitemSelection, out string[] separatedItems)
		{
			if (string.IsNullOrEmpty(input))
			{
				separatedItems = new string[] { input };
				return new string[] { input };
			}

			if (subitemSelection == null)
				throw new ArgumentNullException("subitemSelection");

			return GetSeparatedListItemRange(input, subitemSelection, out separatedItems);
		}

		private string[] GetSeparatedListItemRange(string input, SeparatedListItemRange separatedListItemRange, out string[] separatedItems)
		{
			//Separate
			if (string.IsNullOrEmpty(separatedListItemRange.Infix))
				separatedItems = new string[] { input };
			else
				separatedItems = input.Split(new string[] { separatedListItemRange.Infix }, StringSplitOptions.None);

			// Splitting keeps empty items. An out-of-range start returns no items and leaves
			// separatedItems untrimmed. Otherwise every item is trimmed and up to ItemCount items
			// are taken from ItemIndex on; for example, "a; b ;c" split on ";" from index 1 with
			// count 5 gives ["b", "c"].
			if (separatedListItemRange.ItemIndex < 0 || separatedListItemRange.ItemIndex >= separatedItems.Length)
				return new string[] { };

			//Trim

			for (int i = 0; i < separatedItems.Length; i++)
			{
				separatedItems[i] = separatedItems[i].Trim();
			}

			var result = new List<string>();
			for (int i = 0; i < separatedListItemRange.ItemCount; i++)
			{
				int index = separatedListItemRange.ItemIndex + i;
				if (separatedItems.Length > index)
					result.Add(separatedItems[index]);
			}

			return result.ToArray();
		}

		private string GetSubstringBefore(string input, SubstringBefore substringBefore)
		{
			// A negative CharCount means all text before the postfix. The start is clamped to 0
			// and the length to the postfix position; for example, "ABC-123" with postfix "-"
			// gives "BC" for CharCount 2 and "ABC" for CharCount -1.
			int charCount = substringBefore.CharCount < 0 ? input.Length : substringBefore.CharCount;

			int index;

			int postFixIndex = input.Length;
			if (!string.IsNullOrEmpty(substringBefore.Postfix))
			{
				postFixIndex = input.IndexOf(substringBefore.Postfix);
				if (postFixIndex < 0)
					return string.Empty;
			}

			index = postFixIndex - charCount;
			if (index < 0)
				index = 0;

			return GetSubstringAt(input, index, Math.Min(charCount, postFixIndex));
		}

		private string GetSeparatedListItem(string input, SeparatedListItem separatedListItem, out string[] separatedItems)
		{
			// Wrapped as a one-item range; an out-of-range index yields an empty string.
			var result = GetSeparatedListItemRange(input, new SeparatedListItemRange(){Infix = separatedListItem.Infix, ItemIndex = separatedListItem.ItemIndex, ItemCount = 1}, out separatedItems);
			if (result.Length > 0)
				return result[0];
			return string.Empty;
		}

		private string GetSubstringAfter(string input, SubstringAfter substringAfter)
		{
			// Without a prefix the span starts at 0; otherwise it starts just past the prefix's
			// first occurrence. For example, "ID:42x" with prefix "ID:" and CharCount 2 gives
			// "42", and a negative CharCount takes the rest.
			int index = 0;
			int offset = 0;
			if (!string.IsNullOrEmpty(substringAfter.Prefix))
			{
				index = input.IndexOf(substringAfter.Prefix);

				if (index < 0)
					return string.Empty;

				offset = substringAfter.Prefix.Length;
			}

			return GetSubstringAt(input, index + offset, substringAfter.CharCount);
		}

		private string GetSubstringBetween(string input, SubstringBetween substringBetween)
		{
			// The remainder after the prefix is trimmed, then cut before the postfix; for example,
			// "a[bc]d" with "[" and "]" gives "bc]d", then "bc".
			string substr = GetSubstringAfter(input, new SubstringAfter() { CharCount = -1, Prefix = substringBetween.Prefix });
			return GetSubstringBefore(substr, new SubstringBefore() { CharCount = -1, Postfix = substringBetween.Postfix });
		}

		private string GetSubstringAt(string input, SubstringAt substringAt)
		{
			return GetSubstringAt(input, substringAt.CharIndex, substringAt.CharCount);
		}

		private string GetSubstringAt(string input, int index, int charCount)
		{
			// An index at or past the end, or a zero count, gives an empty string. A positive
			// count is cut at the text's end; for example, "ABCDEF" from 4 with count 5 gives
			// "EF". A negative count takes everything from the index on.
			if (index >= input.Length || charCount == 0)
				return string.Empty;

			if (charCount > 0)
				return input.Substring(Math.Max(index, 0), Math.Min(charCount, input.Length - index)).Trim();
			else
				return input.Substring(Math.Max(index, 0)).Trim();
		}

		/// <summary>
		/// Each Clone returns a new definition with the same field values, so editing the copy
		/// leaves the original unchanged.
		/// </summary>
		public SubstringAfter Clone(SubstringAfter original)
		{
			return new SubstringAfter() { Prefix = original.Prefix, CharCount = original.CharCount };
		}

		public SubstringBefore Clone(SubstringBefore original)
		{
			return new SubstringBefore() { Postfix = original.Postfix, CharCount = original.CharCount };
		}

		public SubstringBetween Clone(SubstringBetween original)
		{
			return new SubstringBetween() { Prefix = original.Prefix, Postfix = original.Postfix };
		}

		public SubstringAt Clone(SubstringAt original)
		{
			return new SubstringAt() { CharIndex = original.CharIndex, CharCount = original.CharCount };
		}

		public SeparatedListItem Clone(SeparatedListItem original)
		{
			return new SeparatedListItem() { Infix = original.Infix, ItemIndex = original.ItemIndex };
		}

		public SeparatedListItemRange Clone(SeparatedListItemRange original)
		{
            return new SeparatedListItemRange() { Infix = original.Infix, ItemIndex = original.ItemIndex, ItemCount = original.ItemCount };
		}
	}
}
