/*
 * Declares the marker strings for the start and end of bold, underline and italic text, and a
 * builder subclass bound to one data object of type T, whose AppendFormField overloads take only a
 * selector on T and pass it on with the stored object, and a null or given type, to the base
 * builder.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace ZalsaRen.Common.Text
{
	public class WinnotFormatSymbols
	{
		public const string DebutDeGras = "@DG";
		public const string FinDeGras = "@FG";
		public const string DebutDeSoulignement = "@DS";
		public const string FinDeSoulignement = "@FS";
		public const string DebutItalique = "@DI";
		public const string FinItalique = "@FI";
	}

	public class WinnotTextBuilder<T> : WinnotTextBuilder
	{
		private T _dataMapObject;

		public WinnotTextBuilder(T dataMapObject)
		{
			_dataMapObject = dataMapObject;
		} 

		public WinnotTextBuilder(T dataMapObject, string bookmarkName) : base(bookmarkName)
		{
			_dataMapObject = dataMapObject;
		}

		public WinnotTextBuilder AppendFormField(Func<T, object> fieldSource)
		{
			return this.AppendFormField<T>(_dataMapObject, fieldSource, null);
		}

		public WinnotTextBuilder AppendFormField(Func<T, object> fieldSource, string customType)
		{
			return this.AppendFormField<T>(_dataMapObject, fieldSource, customType);
		}
		
	}
}
