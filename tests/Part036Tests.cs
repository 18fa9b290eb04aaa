/*
 * Tests of extension methods that map local enums onto the enums of two external interface
 * versions and of an exchange schema. They fix the chosen mappings and list which values throw
 * ArgumentOutOfRangeException. They also check that an unknown or out-of-range schema version
 * falls back to EcaaseV4 instead of throwing.
 */
using System;
using Ralbenex.WinNotaires.AAE.Enumerations;
using Ralbenex.WinNotaires.AAE.Enumerations.Extension;
using Xunit;
using Osf3 = Ralbenex.AASE.Interfaces.Enumerations;
using Osf4 = Ralbenex.GALRONEX.Modele.Enumerations;
using V4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

public class Part036Tests
{
    [Fact]
    public void Enums_MapToOsfAndEcaaseValues()
    {
        // Names do not always match across sides: Cave becomes Archive on one side but stays Cave
        // on the other, and the advising notary role becomes the participant type.
        Assert.Equal(Osf4.Environnement.Production, EnvironnementType.V4Production.ToOSFValueV4());
        Assert.Equal(Osf3.Environnement.Demonstration, EnvironnementType.V3Demo.ToOSFValueV3());
        Assert.Equal(Osf4.LieuStockage.Archive, LieuStockageType.Cave.ToOSFValueV4());
        Assert.Equal(Osf3.LieuStockage.Cave, LieuStockageType.Cave.ToOSFValueV3());
        Assert.Equal(V4.NatureActeType.Droitdescollectivitéslocales, NatureActeType.Droit_des_collectivités_locales.ToEcaaseV4());
        Assert.Equal(V4.NotaireType.NotaireParticipant, RoleNotaireType.NotaireConseil.ToEcaaseV4());
        Assert.Equal(Osf4.SchemaEcaase.EcaaseV1, SchemaVersionEcaase.v1_0_5_Micen35.ToOSFValueV4());
    }

    [Fact]
    public void Environnement_TestAndDemoGoToTheSandbox_EvaluationAndV4AreRefusedByV3()
    {
        // Demo maps to the test environment on the newer side. Values belonging to one version
        // only throw on the other.
        Assert.Equal(Osf4.Environnement.Test, EnvironnementType.V3Demo.ToOSFValueV4());
        Assert.Throws<ArgumentOutOfRangeException>(() => EnvironnementType.V3Evaluation.ToOSFValueV4());
        Assert.Throws<ArgumentOutOfRangeException>(() => EnvironnementType.V3Evaluation.ToOSFValueV3());
        Assert.Throws<ArgumentOutOfRangeException>(() => EnvironnementType.V4Production.ToOSFValueV3());
    }

    [Fact]
    public void UnknownValues_RoleAndStorageThrow_SchemaFallsBackToV4()
    {
        Assert.Throws<ArgumentOutOfRangeException>(() => RoleNotaireType.Inconnu.ToEcaaseV4());
        // Casting an undefined number reaches the default case: storage throws there, while the
        // schema conversion returns EcaaseV4.
        Assert.Throws<ArgumentOutOfRangeException>(() => ((LieuStockageType)7).ToOSFValueV4());
        Assert.Equal(Osf4.SchemaEcaase.EcaaseV4, SchemaVersionEcaase.Unknown.ToOSFValueV4());
        Assert.Equal(Osf4.SchemaEcaase.EcaaseV4, ((SchemaVersionEcaase)42).ToOSFValueV4());
    }
}
