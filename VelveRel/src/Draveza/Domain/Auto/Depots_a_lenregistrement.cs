/*
 * Maps a tDocument row for a deposit record under Depot: registration references, six provision
 * fields plus a total, and several coded choices. Each coded choice is a nested enum whose members
 * carry their stored integer codes, with an Unmanaged value of -1, and is bound through
 * IntTraduction. The provision fields are strings, so any number taken from them has to be parsed
 * first. The constructor tags each instance with the ENRE code and entity id "D".
 */
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.DravezaConfiguration;
using System;

namespace VelveRel.Draveza.Domain.Auto
{
	[DravezaClass("tDocument", "doc", true)]
	public class Depots_a_lenregistrement : Depot
	{        

 
		/// <summary>
		/// Only two stored codes are named here; Unmanaged is -1.
		/// </summary>
		public enum Etat_STADEnum
		{
			Unmanaged = -1,
			Deposee_30098 = 30098,
			Revenue_30099 = 30099,
		}

		/// <summary>
		/// Three codes bound to docEXNE. Its attribute passes no extra number, unlike DFRC and
		/// DFRC1.
		/// </summary>
		public enum Exonere__Neant_EXNEEnum
		{
			Unmanaged = -1,
			Differe_30053 = 30053,
			Exonere_30054 = 30054,
			Neant_30055 = 30055,
		}

		/// <summary>
		/// _DFRC1Enum and _DFRCEnum list identical members and values, but they are separate types,
		/// one per column. A value of one must be cast through int before it can be assigned to the
		/// other.
		/// </summary>
		public enum _DFRC1Enum
		{
			Unmanaged = -1,
			_E_36015 = 36015,
			F_36017 = 36017,
		}

		public enum _DFRCEnum
		{
			Unmanaged = -1,
			_E_36015 = 36015,
			F_36017 = 36017,
		}		

		public const string BOID = "ENRE";

		public Depots_a_lenregistrement() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}		



		[DravezaProperty("tDocument", "docPRO1", MapperHelperEnum.None)]
		public virtual string Provision_n1 { get; set; }

		[DravezaProperty("tDocument", "docDRET", MapperHelperEnum.Date)]
		public override DateTime? Retour { get; set; }

		[DravezaProperty("tDocument", "docEVOL", MapperHelperEnum.None)]
		public virtual string Volume { get; set; }

		[DravezaProperty("tDocument", "docBORD", MapperHelperEnum.None)]
		public virtual string Ref_Bordereau { get; set; }

		[DravezaProperty("tDocument", "docPRO2", MapperHelperEnum.None)]
		public virtual string Provision_n2 { get; set; }

		[DravezaProperty("tDocument", "docPRO3", MapperHelperEnum.None)]
		public virtual string Provision_n3 { get; set; }

		[DravezaProperty("tDocument", "docCASE", MapperHelperEnum.None)]
		public virtual string Case { get; set; }

		[DravezaProperty("tDocument", "docFOLI", MapperHelperEnum.None)]
		public virtual string Folio { get; set; }

		[DravezaProperty("tDocument", "docPRO4", MapperHelperEnum.None)]
		public virtual string Provision_n4 { get; set; }

		[DravezaProperty("tDocument", "docPRO5", MapperHelperEnum.None)]
		public virtual string Provision_n5 { get; set; }

		[DravezaProperty("tDocument", "docDRPE", MapperHelperEnum.None)]
		public virtual string Droit_Percu { get; set; }

		[DravezaProperty("tDocument", "docPRO6", MapperHelperEnum.None)]
		public virtual string Provision_n6 { get; set; }

		[DravezaProperty("tDocument", "docDPCP", MapperHelperEnum.Date)]
		public virtual DateTime? Perception { get; set; }

		[DravezaProperty("tDocument", "docPRTO", MapperHelperEnum.None)]
		public virtual string Provision_totale { get; set; }

		[DravezaProperty("tDocument", "docEXNE", MapperHelperEnum.IntTraduction)]
		public virtual Exonere__Neant_EXNEEnum? Exonere__Neant { get; set; }

		[DravezaProperty("tDocument", "docNBDX", MapperHelperEnum.None)]
		public virtual string N_de_bordereau { get; set; }

		/// <summary>
		/// DFRC and DFRC1 both pass 36015, which equals their _E_36015 member.
		/// </summary>
		[DravezaProperty("tDocument", "docDFRC", MapperHelperEnum.IntTraduction, 36015)]
		public virtual _DFRCEnum? DFRC { get; set; }

		[DravezaProperty("tDocument", "docDFRC1", MapperHelperEnum.IntTraduction, 36015)]
		public virtual _DFRC1Enum? DFRC1 { get; set; }

		/// <summary>
		/// Unlike Document.Etat and the Etat of the electronic pieces, this attribute passes no
		/// extra number.
		/// </summary>
		[DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction)]
		public virtual Etat_STADEnum? Etat { get; set; }
	}
}
