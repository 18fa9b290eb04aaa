using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ralbenex.Common.Data;
namespace ZalsaRen.WinNotaires.Business {
public class Edd : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "EDD"; } }
public class EffetRelatif : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "EFFETRELATIF"; } }
public class Concubin : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "CONCUBIN"; } }
public class AopAct : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "AOPACT"; } }
public class TaxeDroi : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "TAXEDROI"; } }
public class DocaAct : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "DOCAACT"; } }
public class Garantie : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "GARANTIE"; } }
public class Appel : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "APPEL"; } }
public class Pm : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "PM"; } }
public class PervalInfo : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "PERVALINFO"; } }
public class PervalBanque : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "PERVALBANQUE"; } }
public class Casierjudiciaire : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "CASIERJUDICIAIRE"; } }
public class AvantContratData : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "AVANTCONTRATDATA"; } }
public class Tx : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "TX"; } }
public class SagesInfo : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "SAGESINFO"; } }
public class ClauseX : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "CLAUSE"; } }
public class DesignationActe : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "DESIGNATIONACTE"; } }
public class EddCollection : DatabaseCollection<Edd> { }
public class EffetRelatifsCollection : DatabaseCollection<EffetRelatif> { }

public class Pms : DatabaseCollection<Pm> { }
public class DesignationsActe : DatabaseCollection<DesignationActe> { }
public class TelemaskCollection : DatabaseCollection<Telemask> { }
public class AdresseCollection : DatabaseCollection<Adresse> { }
public class LotsCollection : DatabaseCollection<Lot> { }
public class CadastresCollection : DatabaseCollection<Cadastre> { }
public class CadastresEddCollection : DatabaseCollection<Cadastre> { }
public class BiensActe : DatabaseCollection<Bien> { }
public class Creances : DatabaseCollection<Garantie> { }
public class ClientsDossier : DatabaseCollection<Client> { }
public class Actes2 : DatabaseItem { protected override void DBExchange(FieldExchange fex) { } protected override string DBTable(DatabaseCriteria criteria) { return "ACTES"; } }






public abstract class ServitudeBase : ZalsaRen.Common.NotifyPropertyChangeBase { public virtual bool IsDirty {get;set;} }
public abstract class AutreOperationPublieBase : ZalsaRen.Common.NotifyPropertyChangeBase { public virtual bool IsDirty {get;set;} }







public class DbLock {}
public class LocksCollection {}


}






namespace Ralbenex.WinNotaires.Business.BaseJuridique { public class Clause : Ralbenex.Common.Data.DatabaseItem { protected override void DBExchange(Ralbenex.Common.Data.FieldExchange fex) { } protected override string DBTable(Ralbenex.Common.Data.DatabaseCriteria criteria) { return "CLAUSE"; } } public class Clauses : Ralbenex.Common.Data.DatabaseCollection<Clause> { } }
