/*
 * Converts an XML-signature structure between the Flux DTO types and the EcaaseV4 model in both
 * directions. The SignatureType conversion hands KeyInfo, Object, SignatureValue and SignedInfo to
 * their own overloads. SignedInfo in turn converts its canonicalization method, signature method
 * and references, and each reference converts its digest method and transforms. Overload
 * resolution on the argument type picks the direction. Single-object overloads map null to null;
 * array overloads map null to null and empty to empty, and otherwise keep length and order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Flux.DTO;
using EcaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
	public static class SignatureTypeExtensions
	{
		/// <summary>
		/// Id is copied as is, and each nested part is converted separately. The nested overloads
		/// in this class return null for null input, so a signature with no KeyInfo converts with
		/// KeyInfo left null.
		/// </summary>
		public static EcaaseV4.SignatureType ToEcaaseV4(this SignatureType item)
		{
			return item is null ? null :
				new EcaaseV4.SignatureType
				{
					Id = item.Id,
					KeyInfo = item.KeyInfo.ToEcaaseV4(),
					Object = item.Object.ToEcaaseV4(),
					SignatureValue = item.SignatureValue.ToEcaaseV4(),
					SignedInfo = item.SignedInfo.ToEcaaseV4()
				};
		}

		/// <summary>
		/// Mirrors the conversion above for reading EcaaseV4 data into the DTO. The field set is
		/// the same, so a field added on one side must be added to both methods.
		/// </summary>
		public static SignatureType ToRalbenexType(this EcaaseV4.SignatureType item)
		{
			return item is null ? null :
				new SignatureType
				{
					Id = item.Id,
					KeyInfo = item.KeyInfo.ToRalbenexType(),
					Object = item.Object.ToRalbenexType(),
					SignatureValue = item.SignatureValue.ToRalbenexType(),
					SignedInfo = item.SignedInfo.ToRalbenexType(),
				};
		}

		/// <summary>
		/// SignedInfo holds the references that the signature covers. Reference is an array and
		/// goes through the array overload, which keeps each reference at its position.
		/// </summary>
		public static EcaaseV4.SignedInfoType ToEcaaseV4(this SignedInfoType item)
		{
			return item is null ? null :
				new EcaaseV4.SignedInfoType
				{
					CanonicalizationMethod = item.CanonicalizationMethod.ToEcaaseV4(),
					Id = item.Id,
					Reference = item.Reference.ToEcaaseV4(),
					SignatureMethod = item.SignatureMethod.ToEcaaseV4()
				};
		}

		public static SignedInfoType ToRalbenexType(this EcaaseV4.SignedInfoType item)
		{
			return item is null ? null :
				new SignedInfoType
				{
					CanonicalizationMethod = item.CanonicalizationMethod.ToRalbenexType(),
					Id = item.Id,
					Reference = item.Reference.ToRalbenexType(),
					SignatureMethod = item.SignatureMethod.ToRalbenexType(),
				};
		}

		/// <summary>
		/// Algorithm, Any and HMACOutputLength are assigned straight across with no conversion,
		/// which relies on both models declaring them with assignable types.
		/// </summary>
		public static EcaaseV4.SignatureMethodType ToEcaaseV4(this SignatureMethodType item)
		{
			return item is null ? null :
				new EcaaseV4.SignatureMethodType
				{
					Algorithm = item.Algorithm,
					Any = item.Any,
					HMACOutputLength = item.HMACOutputLength
				};
		}

		public static SignatureMethodType ToRalbenexType(this EcaaseV4.SignatureMethodType item)
		{
			return item is null ? null :
				new SignatureMethodType
				{
					Algorithm = item.Algorithm,
					Any = item.Any,
					HMACOutputLength = item.HMACOutputLength
				};
		}

		/// <summary>
		/// Each reference is rebuilt inline rather than through a single-item overload, and its
		/// members are read directly, so every element must be non-null. DigestMethod and
		/// Transforms go through their own overloads, while DigestValue, Id, Type and URI are
		/// copied as they are. Two references in give a two-element array in the same order.
		/// </summary>
		public static EcaaseV4.ReferenceType[] ToEcaaseV4(this ReferenceType[] reference)
		{
			if (reference is null)
				return null;

			List<ReferenceType> items = reference.ToList();
			List<EcaaseV4.ReferenceType> ecaaseV4Items = new List<EcaaseV4.ReferenceType>();

			if (items.Any())
			{
				foreach (ReferenceType item in items)
				{
					ecaaseV4Items.Add(new EcaaseV4.ReferenceType
					{
						DigestMethod = item.DigestMethod.ToEcaaseV4(),
						DigestValue = item.DigestValue,
						Id = item.Id,
						Transforms = item.Transforms.ToEcaaseV4(),
						Type = item.Type,
						URI = item.URI
					});
				}
			}

			return ecaaseV4Items.ToArray();
		}

		/// <summary>
		/// The items.Any() check only skips the loop; an empty input still returns a new empty
		/// array, not null.
		/// </summary>
		public static ReferenceType[] ToRalbenexType(this EcaaseV4.ReferenceType[] reference)
		{
			if (reference is null)
				return null;

			List<EcaaseV4.ReferenceType> items = reference.ToList();
			List<ReferenceType> ralbenexItems = new List<ReferenceType>();

			if (items.Any())
			{
				foreach (EcaaseV4.ReferenceType item in items)
				{
					ralbenexItems.Add(new ReferenceType
					{
						DigestMethod = item.DigestMethod.ToRalbenexType(),
						DigestValue = item.DigestValue,
						Id = item.Id,
						Transforms = item.Transforms.ToRalbenexType(),
						Type = item.Type,
						URI = item.URI
					});
				}
			}

			return ralbenexItems.ToArray();
		}

		/// <summary>
		/// Each transform is rebuilt with Algorithm, Items and Text copied. Items is handed over
		/// with no per-element conversion, and elements must be non-null.
		/// </summary>
		public static EcaaseV4.TransformType[] ToEcaaseV4(this TransformType[] transforms)
		{
			if (transforms is null)
				return null;

			List<TransformType> items = transforms.ToList();
			List<EcaaseV4.TransformType> ecaaseV4Items = new List<EcaaseV4.TransformType>();

			if (items.Any())
			{
				foreach (TransformType item in items)
				{
					ecaaseV4Items.Add(new EcaaseV4.TransformType
					{
						Algorithm = item.Algorithm,
						Items = item.Items,
						Text = item.Text
					});
				}
			}

			return ecaaseV4Items.ToArray();
		}

		/// <summary>
		/// Items is cast to object[] here. The cast is checked at run time and throws
		/// InvalidCastException when the value held is not a compatible array; null passes through.
		/// </summary>
		public static TransformType[] ToRalbenexType(this EcaaseV4.TransformType[] transforms)
		{
			if (transforms is null)
				return null;

			List<EcaaseV4.TransformType> items = transforms.ToList();
			List<TransformType> ralbenexItems = new List<TransformType>();

			if (items.Any())
			{
				foreach (EcaaseV4.TransformType item in items)
				{
					ralbenexItems.Add(new TransformType
					{
						Algorithm = item.Algorithm,
						Items = (object[])item.Items,
						Text = item.Text
					});
				}
			}

			return ralbenexItems.ToArray();
		}

		/// <summary>
		/// Digest methods carry only an algorithm identifier and Any, and both are copied
		/// unchanged.
		/// </summary>
		public static EcaaseV4.DigestMethodType ToEcaaseV4(this DigestMethodType item)
		{
			return item is null ? null :
				new EcaaseV4.DigestMethodType
				{
					Algorithm = item.Algorithm,
					Any = item.Any
				};
		}

		public static DigestMethodType ToRalbenexType(this EcaaseV4.DigestMethodType item)
		{
			return item is null ? null :
				new DigestMethodType
				{
					Algorithm = item.Algorithm,
					Any = item.Any
				};
		}

		/// <summary>
		/// Canonicalization methods follow the same two-field copy as digest methods.
		/// </summary>
		public static EcaaseV4.CanonicalizationMethodType ToEcaaseV4(this CanonicalizationMethodType item)
		{
			return item is null ? null :
				new EcaaseV4.CanonicalizationMethodType
				{
					Algorithm = item.Algorithm,
					Any = item.Any
				};
		}

		public static CanonicalizationMethodType ToRalbenexType(this EcaaseV4.CanonicalizationMethodType item)
		{
			return item is null ? null :
				new CanonicalizationMethodType
				{
					Algorithm = item.Algorithm,
					Any = item.Any
				};
		}

		/// <summary>
		/// The signature value keeps only Id and Value, and Value is assigned directly, so no
		/// re-encoding happens in either direction.
		/// </summary>
		public static EcaaseV4.SignatureValueType ToEcaaseV4(this SignatureValueType item)
		{
			return item is null ? null : new EcaaseV4.SignatureValueType { Id = item.Id, Value = item.Value };
		}

		public static SignatureValueType ToRalbenexType(this EcaaseV4.SignatureValueType item)
		{
			return item is null ? null : new SignatureValueType { Id = item.Id, Value = item.Value };
		}

		/// <summary>
		/// Objects are rebuilt per element with Any, Encoding, Id and MimeType copied. Null
		/// elements cannot be handled because their members are read directly.
		/// </summary>
		public static EcaaseV4.ObjectType[] ToEcaaseV4(this ObjectType[] objet)
		{
			if (objet is null)
				return null;

			List<ObjectType> items = objet.ToList();
			List<EcaaseV4.ObjectType> ecaaseV4Items = new List<EcaaseV4.ObjectType>();

			if (items.Any())
			{
				foreach (ObjectType item in items)
				{
					ecaaseV4Items.Add(new EcaaseV4.ObjectType
					{
						Any = item.Any,
						Encoding = item.Encoding,
						Id = item.Id,
						MimeType = item.MimeType
					});
				}
			}

			return ecaaseV4Items.ToArray();
		}

		public static ObjectType[] ToRalbenexType(this EcaaseV4.ObjectType[] objet)
		{
			if (objet is null)
				return null;

			List<EcaaseV4.ObjectType> items = objet.ToList();
			List<ObjectType> ralbenexItems = new List<ObjectType>();

			if (items.Any())
			{
				foreach (EcaaseV4.ObjectType item in items)
				{
					ralbenexItems.Add(new ObjectType
					{
						Any = item.Any,
						Encoding = item.Encoding,
						Id = item.Id,
						MimeType = item.MimeType
					});
				}
			}

			return ralbenexItems.ToArray();
		}

		/// <summary>
		/// Items is passed across unchanged, while ItemsElementName goes element by element through
		/// the enum-array overload, which keeps the same length and index order.
		/// </summary>
		public static EcaaseV4.KeyInfoType ToEcaaseV4(this KeyInfoType item)
		{
			return item is null ? null :
				new EcaaseV4.KeyInfoType
				{
					Id = item.Id,
					Items = item.Items,
					ItemsElementName = item.ItemsElementName.ToEcaaseV4(),
					Text = item.Text
				};
		}

		/// <summary>
		/// Items gets the same run-time checked object[] cast as in the transforms conversion.
		/// </summary>
		public static KeyInfoType ToRalbenexType(this EcaaseV4.KeyInfoType item)
		{
			return item is null ? null :
				new KeyInfoType
				{
					Id = item.Id,
					Items = (object[])item.Items,
					ItemsElementName = item.ItemsElementName.ToRalbenexType(),
					Text = item.Text
				};
		}

		/// <summary>
		/// Fills a preallocated array of the same length with an index loop, sending each value
		/// through the switch overload. One unmapped value throws, so no partial array is returned.
		/// [KeyName, X509Data] becomes [KeyName, X509Data] of the EcaaseV4 enum.
		/// </summary>
		public static EcaaseV4.ItemsChoiceType2[] ToEcaaseV4(this ItemsChoiceType2[] choices)
		{
			if (choices is null)
				return null;

			EcaaseV4.ItemsChoiceType2[] items = new EcaaseV4.ItemsChoiceType2[choices.Length];
			for (int i = 0; i < choices.Length; i++)
			{
				items[i] = choices[i].ToEcaaseV4();
			}

			return items;
		}

		public static ItemsChoiceType2[] ToRalbenexType(this EcaaseV4.ItemsChoiceType2[] choices)
		{
			if (choices is null)
				return null;

			ItemsChoiceType2[] items = new ItemsChoiceType2[choices.Length];
			for (int i = 0; i < choices.Length; i++)
			{
				items[i] = choices[i].ToRalbenexType();
			}

			return items;
		}

		/// <summary>
		/// The eight key-info item kinds map by name, which relies on each member having a
		/// counterpart of the same name in the other enum.
		/// </summary>
		public static EcaaseV4.ItemsChoiceType2 ToEcaaseV4(this ItemsChoiceType2 itemsChoiceType2)
		{
			switch (itemsChoiceType2)
			{
				case ItemsChoiceType2.Item:
					return EcaaseV4.ItemsChoiceType2.Item;
				case ItemsChoiceType2.KeyName:
					return EcaaseV4.ItemsChoiceType2.KeyName;
				case ItemsChoiceType2.KeyValue:
					return EcaaseV4.ItemsChoiceType2.KeyValue;
				case ItemsChoiceType2.MgmtData:
					return EcaaseV4.ItemsChoiceType2.MgmtData;
				case ItemsChoiceType2.PGPData:
					return EcaaseV4.ItemsChoiceType2.PGPData;
				case ItemsChoiceType2.RetrievalMethod:
					return EcaaseV4.ItemsChoiceType2.RetrievalMethod;
				case ItemsChoiceType2.SPKIData:
					return EcaaseV4.ItemsChoiceType2.SPKIData;
				case ItemsChoiceType2.X509Data:
					return EcaaseV4.ItemsChoiceType2.X509Data;
				default:
					// Values outside the eight cases throw ArgumentOutOfRangeException instead of
					// being cast across by number.
					throw new ArgumentOutOfRangeException(nameof(itemsChoiceType2));
			}
		}

		public static ItemsChoiceType2 ToRalbenexType(this EcaaseV4.ItemsChoiceType2 itemsChoiceType2)
		{
			switch (itemsChoiceType2)
			{
				case EcaaseV4.ItemsChoiceType2.Item:
					return ItemsChoiceType2.Item;
				case EcaaseV4.ItemsChoiceType2.KeyName:
					return ItemsChoiceType2.KeyName;
				case EcaaseV4.ItemsChoiceType2.KeyValue:
					return ItemsChoiceType2.KeyValue;
				case EcaaseV4.ItemsChoiceType2.MgmtData:
					return ItemsChoiceType2.MgmtData;
				case EcaaseV4.ItemsChoiceType2.PGPData:
					return ItemsChoiceType2.PGPData;
				case EcaaseV4.ItemsChoiceType2.RetrievalMethod:
					return ItemsChoiceType2.RetrievalMethod;
				case EcaaseV4.ItemsChoiceType2.SPKIData:
					return ItemsChoiceType2.SPKIData;
				case EcaaseV4.ItemsChoiceType2.X509Data:
					return ItemsChoiceType2.X509Data;
				default:
					// Any EcaaseV4 value without a case here throws, including any member of that
					// enum not listed above, so both switches must be extended together.
					throw new ArgumentOutOfRangeException(nameof(itemsChoiceType2));
			}
		}
	}
}
