/*
 * Base business object carrying the system fields: id, BO and entity codes, name, state, status,
 * creator, owner, dates and keys. The BO and entity codes have private setters, so they change
 * only through the protected constructor, SetSystemIdentity or Copy. The one-argument
 * SetSystemIdentity guards an id already set, while Copy clears the id so the copy can receive a
 * new one.
 */
using VelveRel.ApiBase;
using VelveRel.Draveza.Configuration;
using VelveRel.Draveza.DravezaConfiguration;
using VelveRel.Tools;
using System;

namespace VelveRel.Draveza.Domain
{
    public class DravezaObject : IBoObject
    {
        public long Identifiant { get; set; }
        public string BOEntityId { get; private set; }
        public string BOId { get; private set; }
        public string Name { get; set; }

        public Values.EtatObjet? StateValId { get; set; }

        public Values.StatusObjet? Status { get; set; }

        public long CreatorObjId { get; set; }

        public long OwnerObjId { get; set; }

        public DateTime DateCreation { get; set; }

        public DateTime? DateModified { get; set; }

        public string AccessKey { get; set; }
        public string OldId { get; set; }
        public string UppercaseSearchingName { get; set; }
        public string UniqueKey { get; set; }
        public int? ExportStatus { get; set; }

        /// <summary>
        /// Example: id 5, entity D and BO EDOC give "DravezaObject (Identifiant=5 BOEntityId=D
        /// BOId=EDOC)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1}={2} {3}={4} {5}={6})",
                nameof(DravezaObject),
                "Identifiant", Identifiant,
                "BOEntityId", BOEntityId,
                "BOId", BOId
               );
        }

        public DravezaObject()
        {
        }

        /// <summary>
        /// The arguments must be non-null. This constructor and the full SetSystemIdentity are the
        /// only ways to set the codes other than Copy.
        /// </summary>
        protected DravezaObject(string ChildBOEntityId, string ChildBOID)
        {
            AssertValue.NotNull(ChildBOEntityId, nameof(ChildBOEntityId));
            AssertValue.NotNull(ChildBOID, nameof(ChildBOID));
            this.BOEntityId = ChildBOEntityId;
            this.BOId = ChildBOID;
        }

        /// <summary>
        /// Assigns only while the id is 0 or negative. With Identifiant 0, a call with 42 sets 42;
        /// a later call with 7 then throws InvalidOperationException.
        /// </summary>
        internal void SetSystemIdentity(uint Id)
        {
            if (this.Identifiant > 0)
            {
                throw new InvalidOperationException("Modification de l'identifiant système du BO n'est pas autorisé.");
            }

            this.Identifiant = Id;
        }


        /// <summary>
        /// Unlike the one-argument overload, this overwrites the id with no check and also replaces
        /// both codes.
        /// </summary>
        internal void SetSystemIdentity(uint Id, string BoId, string EntityId)
        {
            this.Identifiant = Id;
            this.BOId = BoId;
            this.BOEntityId = EntityId;
        }

        /// <summary>
        /// Returns the placeholder "???" unless a subclass overrides it.
        /// </summary>
        public virtual string CreateName()
        {
            return "???";
        }

        /// <summary>
        /// Defaults to Name, so an unset Name yields null.
        /// </summary>
        public virtual string CreateSearchingName()
        {
            return this.Name;
        }

        public void Copy(DravezaObject ObjSrc)
        {
            // Reset to 0, so the copy has no id yet and the one-argument SetSystemIdentity will
            // accept a new one.
            Identifiant = 0;
            BOEntityId = ObjSrc.BOEntityId;
            BOId = ObjSrc.BOId;
            Name = ObjSrc.Name;
            StateValId = ObjSrc.StateValId;
            Status = ObjSrc.Status;
            CreatorObjId = ObjSrc.CreatorObjId;
            OwnerObjId = ObjSrc.OwnerObjId;
            DateCreation = ObjSrc.DateCreation;
            DateModified = ObjSrc.DateModified;
            AccessKey = ObjSrc.AccessKey;
            OldId = ObjSrc.OldId;
            UppercaseSearchingName = ObjSrc.UppercaseSearchingName;
            UniqueKey = ObjSrc.UniqueKey;
            ExportStatus = ObjSrc.ExportStatus;
        }
    }
}
