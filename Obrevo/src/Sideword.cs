/*
 * Common text helpers for reply templates. ReplaceGrm shows a template as a sent message would
 * look: each code 乄M, 乄R, 乄S and 乄T becomes a random capital letter, lowercase letter, digit
 * or Chinese character, and all other text stays as it is.
 */
using System;
using System.Text.RegularExpressions;

namespace TbCommon
{
	public class Sideword
	{
		private static Random random = new Random();

		public static string ReplaceGrm(string str)
		{
			return Regex.Replace(str, "乄[MRST]", delegate(Match m)
			{
				switch (m.Value[1])
				{
				case 'M':
					return ((char)random.Next('A', 'Z' + 1)).ToString();
				case 'R':
					return ((char)random.Next('a', 'z' + 1)).ToString();
				case 'S':
					return ((char)random.Next('0', '9' + 1)).ToString();
				default:
					return ((char)random.Next(0x4E00, 0x9FA5 + 1)).ToString();
				}
			});
		}
	}
}
