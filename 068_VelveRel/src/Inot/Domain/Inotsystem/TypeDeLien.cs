namespace VelveRel.Inot.Domain.Inotsystem
{
	/// <summary>
	/// A link type (tLinkDetail): which parent and child business object types it joins, and how many.
	/// </summary>
	public class TypeDeLien : VelveRel.ApiBase.IBaseObject
	{
		public long Identifiant { get; set; }

		public uint DirectValId { get; set; }

		public uint ReverseValId { get; set; }

		public string ParentBoId { get; set; }

		public string ChildBoId { get; set; }

		public string LexBoId { get; set; }

		public uint MaxCount { get; set; }

		public string Comment { get; set; }
	}
}
