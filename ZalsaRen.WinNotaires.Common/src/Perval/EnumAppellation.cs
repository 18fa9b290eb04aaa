namespace ZalsaRen.WinNotaires.Common.Perval
{
    using System;
    using System.ComponentModel;

    [Serializable]
    public enum EnumAppellation
    {
        /// <summary>
        ///100% CHARDONNAY
        /// </summary>
        [Description("100% CHARDONNAY")]
        _100Pct_CHARDONNAY,

        /// <summary>
        ///100% PINOT
        /// </summary>
        [Description("100% PINOT")]
        _100Pct_PINOT,

        /// <summary>
        ///1ER
        /// </summary>
        [Description("1ER")]
        _1ER,

        /// <summary>
        ///1ER CRU
        /// </summary>
        [Description("1ER CRU")]
        _1ER_CRU,

        /// <summary>
        ///1ER CRU 2/3
        /// </summary>
        [Description("1ER CRU 2/3")]
        _1ER_CRU_2Sur3,

        /// <summary>
        ///VGE 1/3
        /// </summary>
        [Description("VGE 1/3")]
        VGE_1Sur3,

        /// <summary>
        ///1ER CRU CLOS FAUBARD
        /// </summary>
        [Description("1ER CRU CLOS FAUBARD")]
        _1ER_CRU_CLOS_FAUBARD,

        /// <summary>
        ///1ERE COTE BX CADILLAC
        /// </summary>
        [Description("1ERE COTE BX CADILLAC")]
        _1ERE_COTE_BX_CADILLAC,

        /// <summary>
        ///1ERE COTE DE BLAYE
        /// </summary>
        [Description("1ERE COTE DE BLAYE")]
        _1ERE_COTE_DE_BLAYE,

        /// <summary>
        ///1ERES COTES BORDEAUX
        /// </summary>
        [Description("1ERES COTES BORDEAUX")]
        _1ERES_COTES_BORDEAUX,

        /// <summary>
        ///1ERES COTES DE BLAYE
        /// </summary>
        [Description("1ERES COTES DE BLAYE")]
        _1ERES_COTES_DE_BLAYE,

        /// <summary>
        ///2 MERS ET BORDEAUX
        /// </summary>
        [Description("2 MERS ET BORDEAUX")]
        _2_MERS_ET_BORDEAUX,

        /// <summary>
        ///93 %
        /// </summary>
        [Description("93 %")]
        _93_Pct,

        /// <summary>
        ///CHAMPAGNE
        /// </summary>
        [Description("CHAMPAGNE")]
        CHAMPAGNE,

        /// <summary>
        ///ABYMES
        /// </summary>
        [Description("ABYMES")]
        ABYMES,

        /// <summary>
        ///ALSACE
        /// </summary>
        [Description("ALSACE")]
        ALASCE,

        /// <summary>
        ///ALICANTE
        /// </summary>
        [Description("ALICANTE")]
        ALICANTE,

        /// <summary>
        ///ALICANTE BOUCHET
        /// </summary>
        [Description("ALICANTE BOUCHET")]
        ALICANTE_BOUCHET,

        /// <summary>
        ///ALIGOTE
        /// </summary>
        [Description("ALIGOTE")]
        ALIGOTE,

        /// <summary>
        ///ALIGOTE - CHARDONNAY
        /// </summary>
        [Description("ALIGOTE - CHARDONNAY")]
        ALIGOTE__CHARDONNAY,

        /// <summary>
        ///ALIGOTE-PASSTOUGRAINS
        /// </summary>
        [Description("ALIGOTE-PASSTOUGRAINS")]
        ALIGOTEPASSTOUGRAINS,

        /// <summary>
        ///ALOXE CORTON
        /// </summary>
        [Description("ALOXE CORTON")]
        ALOXE_CORTON,

        /// <summary>
        ///ALPHONSE LAVALLEE
        /// </summary>
        [Description("ALPHONSE LAVALLEE")]
        ALPHONSE_LAVALLEE,

        /// <summary>
        ///ALSACE
        /// </summary>
        [Description("ALSACE")]
        ALSACE,

        /// <summary>
        ///ANJOU
        /// </summary>
        [Description("ANJOU")]
        ANJOU,

        /// <summary>
        ///ANJOU ET CABERNET
        /// </summary>
        [Description("ANJOU ET CABERNET")]
        ANJOU_ET_CABERNET,

        /// <summary>
        ///ANJOU VILLAGE BRISSAC
        /// </summary>
        [Description("ANJOU VILLAGE BRISSAC")]
        ANJOU_VILLAGE_BRISSAC,

        /// <summary>
        ///AOC
        /// </summary>
        [Description("AOC")]
        AOC,

        /// <summary>
        ///AOC BEAUNE
        /// </summary>
        [Description("AOC BEAUNE")]
        AOC_BEAUNE,

        /// <summary>
        ///AOC BORDEAUX
        /// </summary>
        [Description("AOC BORDEAUX")]
        AOC_BORDEAUX,

        /// <summary>
        ///AOC BOURGOGNE
        /// </summary>
        [Description("AOC BOURGOGNE")]
        AOC_BOURGOGNE,

        /// <summary>
        ///AOC BOUZERON
        /// </summary>
        [Description("AOC BOUZERON")]
        AOC_BOUZERON,

        /// <summary>
        ///AOC CABRIERES
        /// </summary>
        [Description("AOC CABRIERES")]
        AOC_CABRIERES,

        /// <summary>
        ///AOC MARSANNAY
        /// </summary>
        [Description("AOC MARSANNAY")]
        AOC_MARSANNAY,

        /// <summary>
        ///AOC MEDOC
        /// </summary>
        [Description("AOC MEDOC")]
        AOC_MEDOC,

        /// <summary>
        ///AOC VILLAGE
        /// </summary>
        [Description("AOC VILLAGE")]
        AOC_VILLAGE,

        /// <summary>
        ///APREMONT
        /// </summary>
        [Description("APREMONT")]
        APREMONT,

        /// <summary>
        ///ARAMON
        /// </summary>
        [Description("ARAMON")]
        ARAMON,

        /// <summary>
        ///ARAMON - CARIGNAN
        /// </summary>
        [Description("ARAMON - CARIGNAN")]
        ARAMON__CARIGNAN,

        /// <summary>
        ///ARBOIS
        /// </summary>
        [Description("ARBOIS")]
        ARBOIS,

        /// <summary>
        ///ARMAGNAC
        /// </summary>
        [Description("ARMAGNAC")]
        ARMAGNAC,

        /// <summary>
        ///AUDE
        /// </summary>
        [Description("AUDE")]
        AUDE,

        /// <summary>
        ///AUXERROIS
        /// </summary>
        [Description("AUXERROIS")]
        AUXERROIS,

        /// <summary>
        ///AUXEY DURESSES
        /// </summary>
        [Description("AUXEY DURESSES")]
        AUXEY_DURESSES,

        /// <summary>
        ///B V
        /// </summary>
        [Description("B V")]
        B_V,

        /// <summary>
        ///B.R. ROUGE
        /// </summary>
        [Description("B.R. ROUGE")]
        BR_ROUGE,

        /// <summary>
        ///B.VILLAGES
        /// </summary>
        [Description("B.VILLAGES")]
        BVILLAGES,

        /// <summary>
        ///REGNIE
        /// </summary>
        [Description("REGNIE")]
        REGNIE,

        /// <summary>
        ///BANDOL
        /// </summary>
        [Description("BANDOL")]
        BANDOL,

        /// <summary>
        ///BARSAC
        /// </summary>
        [Description("BARSAC")]
        BARSAC,

        /// <summary>
        ///BEAUJOLAIS
        /// </summary>
        [Description("BEAUJOLAIS")]
        BEAUJOLAIS,

        /// <summary>
        ///BEAUJOLAIS BLANC
        /// </summary>
        [Description("BEAUJOLAIS BLANC")]
        BEAUJOLAIS_BLANC,

        /// <summary>
        ///BEAUJOLAIS REGNIE
        /// </summary>
        [Description("BEAUJOLAIS REGNIE")]
        BEAUJOLAIS_REGNIE,

        /// <summary>
        ///BEAUJOLAIS VILLAGE
        /// </summary>
        [Description("BEAUJOLAIS VILLAGE")]
        BEAUJOLAIS_VILLAGE,

        /// <summary>
        ///BEAUJOLAIS VILLAGES
        /// </summary>
        [Description("BEAUJOLAIS VILLAGES")]
        BEAUJOLAIS_VILLAGES,

        /// <summary>
        ///BEAUMES DE VENISE
        /// </summary>
        [Description("BEAUMES DE VENISE")]
        BEAUMES_DE_VENISE,

        /// <summary>
        ///BEGRE
        /// </summary>
        [Description("BEGRE")]
        BEGRE,

        /// <summary>
        ///BERGERAC
        /// </summary>
        [Description("BERGERAC")]
        BERGERAC,

        /// <summary>
        ///BERGERAC MONTRAVEL
        /// </summary>
        [Description("BERGERAC MONTRAVEL")]
        BERGERAC_MONTRAVEL,

        /// <summary>
        ///BF
        /// </summary>
        [Description("BF")]
        BF,

        /// <summary>
        ///BGO PASSETOUTGRAIN
        /// </summary>
        [Description("BGO PASSETOUTGRAIN")]
        BGO_PASSETOUTGRAIN,

        /// <summary>
        ///BGO-PTG-ALIGOTE
        /// </summary>
        [Description("BGO-PTG-ALIGOTE")]
        BGOPTGALIGOTE,

        /// <summary>
        ///BLANC FUME DE POUILLY
        /// </summary>
        [Description("BLANC FUME DE POUILLY")]
        BLANC_FUME_DE_POUILLY,

        /// <summary>
        ///BOMFIVERT
        /// </summary>
        [Description("BOMFIVERT")]
        BOMFIVERT,

        /// <summary>
        ///BOMFIVERT ET SNB
        /// </summary>
        [Description("BOMFIVERT ET SNB")]
        BOMFIVERT_ET_SNB,

        /// <summary>
        ///BON BOIS
        /// </summary>
        [Description("BON BOIS")]
        BON_BOIS,

        /// <summary>
        ///BORDEAUX
        /// </summary>
        [Description("BORDEAUX")]
        BORDEAUX,

        /// <summary>
        ///GRAVES
        /// </summary>
        [Description("GRAVES")]
        GRAVES,

        /// <summary>
        ///BORDEAUX BLANC ROUGE
        /// </summary>
        [Description("BORDEAUX BLANC ROUGE")]
        BORDEAUX_BLANC_ROUGE,

        /// <summary>
        ///BORDEAUX COTES DE PAN
        /// </summary>
        [Description("BORDEAUX COTES DE PAN")]
        BORDEAUX_COTES_DE_PAN,

        /// <summary>
        ///BORDEAUX ENTRE 2 MERS
        /// </summary>
        [Description("BORDEAUX ENTRE 2 MERS")]
        BORDEAUX_ENTRE_2_MERS,

        /// <summary>
        ///BORDEAUX ENTRE DEUX MERS
        /// </summary>
        [Description("BORDEAUX ENTRE DEUX MERS")]
        BORDEAUX_ENTRE_DEUX_MERS,

        /// <summary>
        ///BORDEAUX ET COTES BOURG
        /// </summary>
        [Description("BORDEAUX ET COTES BOURG")]
        BORDEAUX_ET_COTES_BOURG,

        /// <summary>
        ///BORDEAUX MUSCADET
        /// </summary>
        [Description("BORDEAUX MUSCADET")]
        BORDEAUX_MUSCADET,

        /// <summary>
        ///BORDEAUX OU LOUPIAC
        /// </summary>
        [Description("BORDEAUX OU LOUPIAC")]
        BORDEAUX_OU_LOUPIAC,

        /// <summary>
        ///BORDEAUX ROUGE
        /// </summary>
        [Description("BORDEAUX ROUGE")]
        BORDEAUX_ROUGE,

        /// <summary>
        ///BORDEAUX ROUGE BLANC
        /// </summary>
        [Description("BORDEAUX ROUGE BLANC")]
        BORDEAUX_ROUGE_BLANC,

        /// <summary>
        ///BORDEAUX SUPERIEUR
        /// </summary>
        [Description("BORDEAUX SUPERIEUR")]
        BORDEAUX_SUPERIEUR,

        /// <summary>
        ///BORDERIES
        /// </summary>
        [Description("BORDERIES")]
        BORDERIES,

        /// <summary>
        ///BOURGOGNE
        /// </summary>
        [Description("BOURGOGNE")]
        BOURGOGNE,

        /// <summary>
        ///BOURGOGNE ALIGOTE
        /// </summary>
        [Description("BOURGOGNE ALIGOTE")]
        BOURGOGNE_ALIGOTE,

        /// <summary>
        ///BOURGOGNE ALIGOTE BLANC
        /// </summary>
        [Description("BOURGOGNE ALIGOTE BLANC")]
        BOURGOGNE_ALIGOTE_BLANC,

        /// <summary>
        ///B.G.O.
        /// </summary>
        [Description("B.G.O.")]
        BGO,

        /// <summary>
        ///BOURGOGNE BLANC
        /// </summary>
        [Description("BOURGOGNE BLANC")]
        BOURGOGNE_BLANC,

        /// <summary>
        ///BOURGOGNE COTES DE NUITS
        /// </summary>
        [Description("BOURGOGNE COTES DE NUITS")]
        BOURGOGNE_COTES_DE_NUITS,

        /// <summary>
        ///BOURGOGNE ET MACON
        /// </summary>
        [Description("BOURGOGNE ET MACON")]
        BOURGOGNE_ET_MACON,

        /// <summary>
        ///BOURGOGNE G.D.
        /// </summary>
        [Description("BOURGOGNE G.D.")]
        BOURGOGNE_GD,

        /// <summary>
        ///BOURGOGNE GRAND ORDINAIRE
        /// </summary>
        [Description("BOURGOGNE GRAND ORDINAIRE")]
        BOURGOGNE_GRAND_ORDINAIRE,

        /// <summary>
        ///BOURGOGNE HAUTES COTES DE BEAUNE
        /// </summary>
        [Description("BOURGOGNE HAUTES COTES DE BEAUNE")]
        BOURGOGNE_HAUTES_COTES_DE_BEAUNE,

        /// <summary>
        ///BOURGOGNE HAUTES COTES DE NUITS
        /// </summary>
        [Description("BOURGOGNE HAUTES COTES DE NUITS")]
        BOURGOGNE_HAUTES_COTES_DE_NUITS,

        /// <summary>
        ///BOURGOGNE IRANCY
        /// </summary>
        [Description("BOURGOGNE IRANCY")]
        BOURGOGNE_IRANCY,

        /// <summary>
        ///BOURGOGNE MACON VILLAGE
        /// </summary>
        [Description("BOURGOGNE MACON VILLAGE")]
        BOURGOGNE_MACON_VILLAGE,

        /// <summary>
        ///BOURGOGNE ROUGE
        /// </summary>
        [Description("BOURGOGNE ROUGE")]
        BOURGOGNE_ROUGE,

        /// <summary>
        ///BOURGOGNE ROUGE BLANC
        /// </summary>
        [Description("BOURGOGNE ROUGE BLANC")]
        BOURGOGNE_ROUGE_BLANC,

        /// <summary>
        ///BOURGONE GRAND ORDINAIRE
        /// </summary>
        [Description("BOURGONE GRAND ORDINAIRE")]
        BOURGONE_GRAND_ORDINAIRE,

        /// <summary>
        ///BOURGONE HAUTE COT.BEAUNE
        /// </summary>
        [Description("BOURGONE HAUTE COT.BEAUNE")]
        BOURGONE_HAUTE_COTBEAUNE,

        /// <summary>
        ///BOURGONE HAUTE COTE NUITS
        /// </summary>
        [Description("BOURGONE HAUTE COTE NUITS")]
        BOURGONE_HAUTE_COTE_NUITS,

        /// <summary>
        ///BOURGUEIL
        /// </summary>
        [Description("BOURGUEIL")]
        BOURGUEIL,

        /// <summary>
        ///BOUZY
        /// </summary>
        [Description("BOUZY")]
        BOUZY,

        /// <summary>
        ///BROUILLY
        /// </summary>
        [Description("BROUILLY")]
        BROUILLY,

        /// <summary>
        ///BUZET
        /// </summary>
        [Description("BUZET")]
        BUZET,

        /// <summary>
        ///CABARDES
        /// </summary>
        [Description("CABARDES")]
        CABARDES,

        /// <summary>
        ///CABARET
        /// </summary>
        [Description("CABARET")]
        CABARET,

        /// <summary>
        ///CABERNET
        /// </summary>
        [Description("CABERNET")]
        CABERNET,

        /// <summary>
        ///CABERNET SAUVIGNON
        /// </summary>
        [Description("CABERNET SAUVIGNON")]
        CABERNET_SAUVIGNON,

        /// <summary>
        ///CAHORS
        /// </summary>
        [Description("CAHORS")]
        CAHORS,

        /// <summary>
        ///CAIRANNE ET RASTEAU
        /// </summary>
        [Description("CAIRANNE ET RASTEAU")]
        CAIRANNE_ET_RASTEAU,

        /// <summary>
        ///CANON FRONSAC
        /// </summary>
        [Description("CANON FRONSAC")]
        CANON_FRONSAC,

        /// <summary>
        ///CARIGNAN
        /// </summary>
        [Description("CARIGNAN")]
        CARIGNAN,

        /// <summary>
        ///CARIGNAN NOIR
        /// </summary>
        [Description("CARIGNAN NOIR")]
        CARIGNAN_NOIR,

        /// <summary>
        ///CLAIRETTE
        /// </summary>
        [Description("CLAIRETTE")]
        CLAIRETTE,

        /// <summary>
        ///GRENACHE
        /// </summary>
        [Description("GRENACHE")]
        GRENACHE,

        /// <summary>
        ///CARIGNER
        /// </summary>
        [Description("CARIGNER")]
        CARIGNER,

        /// <summary>
        ///CARIGUAN
        /// </summary>
        [Description("CARIGUAN")]
        CARIGUAN,

        /// <summary>
        ///CARTGMAM
        /// </summary>
        [Description("CARTGMAM")]
        CARTGMAM,

        /// <summary>
        ///CASTILLON
        /// </summary>
        [Description("CASTILLON")]
        CASTILLON,

        /// <summary>
        ///CASTION DE NUIS
        /// </summary>
        [Description("CASTION DE NUIS")]
        CASTION_DE_NUIS,

        /// <summary>
        ///CELLIER CHARLES CROS
        /// </summary>
        [Description("CELLIER CHARLES CROS")]
        CELLIER_CHARLES_CROS,

        /// <summary>
        ///CELLIER ST SIDOINE
        /// </summary>
        [Description("CELLIER ST SIDOINE")]
        CELLIER_ST_SIDOINE,

        /// <summary>
        ///CERONS
        /// </summary>
        [Description("CERONS")]
        CERONS,

        /// <summary>
        ///CHABLIS
        /// </summary>
        [Description("CHABLIS")]
        CHABLIS,

        /// <summary>
        ///CHAMPAGNE 100%
        /// </summary>
        [Description("CHAMPAGNE 100%")]
        CHAMPAGNE_100Pct,

        /// <summary>
        ///CHAMPAGNE 87%
        /// </summary>
        [Description("CHAMPAGNE 87%")]
        CHAMPAGNE_87Pct,

        /// <summary>
        ///CHARDONNAY
        /// </summary>
        [Description("CHARDONNAY")]
        CHARDONNAY,

        /// <summary>
        ///CHARENTAIS ROUGE
        /// </summary>
        [Description("CHARENTAIS ROUGE")]
        CHARENTAIS_ROUGE,

        /// <summary>
        ///CHASSELAS
        /// </summary>
        [Description("CHASSELAS")]
        CHASSELAS,

        /// <summary>
        ///CHASSELAS BLANC
        /// </summary>
        [Description("CHASSELAS BLANC")]
        CHASSELAS_BLANC,

        /// <summary>
        ///CHATEAU BEAUSEJOUR
        /// </summary>
        [Description("CHATEAU BEAUSEJOUR")]
        CHATEAU_BEAUSEJOUR,

        /// <summary>
        ///CHATEAU BRUNET
        /// </summary>
        [Description("CHATEAU BRUNET")]
        CHATEAU_BRUNET,

        /// <summary>
        ///CHATEAU CANTELAUZE
        /// </summary>
        [Description("CHATEAU CANTELAUZE")]
        CHATEAU_CANTELAUZE,

        /// <summary>
        ///CHATEAU CIVRAC
        /// </summary>
        [Description("CHATEAU CIVRAC")]
        CHATEAU_CIVRAC,

        /// <summary>
        ///CHATEAU CROIX CABALEYRAN
        /// </summary>
        [Description("CHATEAU CROIX CABALEYRAN")]
        CHATEAU_CROIX_CABALEYRAN,

        /// <summary>
        ///CHATEAU DE GOURDON
        /// </summary>
        [Description("CHATEAU DE GOURDON")]
        CHATEAU_DE_GOURDON,

        /// <summary>
        ///CHATEAU DE ROUANNE
        /// </summary>
        [Description("CHATEAU DE ROUANNE")]
        CHATEAU_DE_ROUANNE,

        /// <summary>
        ///CHATEAU DU LANGUEDOC
        /// </summary>
        [Description("CHATEAU DU LANGUEDOC")]
        CHATEAU_DU_LANGUEDOC,

        /// <summary>
        ///CHATEAU DU PT PUCH
        /// </summary>
        [Description("CHATEAU DU PT PUCH")]
        CHATEAU_DU_PT_PUCH,

        /// <summary>
        ///CHATEAU FLEUR MILON
        /// </summary>
        [Description("CHATEAU FLEUR MILON")]
        CHATEAU_FLEUR_MILON,

        /// <summary>
        ///CHATEAU GAZIN MICHOTTE
        /// </summary>
        [Description("CHATEAU GAZIN MICHOTTE")]
        CHATEAU_GAZIN_MICHOTTE,

        /// <summary>
        ///CHATEAU GRAVE DU LOC
        /// </summary>
        [Description("CHATEAU GRAVE DU LOC")]
        CHATEAU_GRAVE_DU_LOC,

        /// <summary>
        ///CHATEAU HAUT BAILLOU
        /// </summary>
        [Description("CHATEAU HAUT BAILLOU")]
        CHATEAU_HAUT_BAILLOU,

        /// <summary>
        ///CHATEAU HONTAINE
        /// </summary>
        [Description("CHATEAU HONTAINE")]
        CHATEAU_HONTAINE,

        /// <summary>
        ///CHATEAU LA ROBERTIE
        /// </summary>
        [Description("CHATEAU LA ROBERTIE")]
        CHATEAU_LA_ROBERTIE,

        /// <summary>
        ///CHATEAU LAFON ROCHET
        /// </summary>
        [Description("CHATEAU LAFON ROCHET")]
        CHATEAU_LAFON_ROCHET,

        /// <summary>
        ///CHATEAU LAGAROSSE
        /// </summary>
        [Description("CHATEAU LAGAROSSE")]
        CHATEAU_LAGAROSSE,

        /// <summary>
        ///CHATEAU LAREGNERE
        /// </summary>
        [Description("CHATEAU LAREGNERE")]
        CHATEAU_LAREGNERE,

        /// <summary>
        ///CHATEAU MOULIN DE CIFFRE
        /// </summary>
        [Description("CHATEAU MOULIN DE CIFFRE")]
        CHATEAU_MOULIN_DE_CIFFRE,

        /// <summary>
        ///CHATEAU ROC DE CAILLE
        /// </summary>
        [Description("CHATEAU ROC DE CAILLE")]
        CHATEAU_ROC_DE_CAILLE,

        /// <summary>
        ///CHATEAU SERGANT
        /// </summary>
        [Description("CHATEAU SERGANT")]
        CHATEAU_SERGANT,

        /// <summary>
        ///CHATEAU STE HELENE
        /// </summary>
        [Description("CHATEAU STE HELENE")]
        CHATEAU_STE_HELENE,

        /// <summary>
        ///CHATEAUNEUF DU PAPE
        /// </summary>
        [Description("CHATEAUNEUF DU PAPE")]
        CHATEAUNEUF_DU_PAPE,

        /// <summary>
        ///CHATEAUNEUF DU RHONE
        /// </summary>
        [Description("CHATEAUNEUF DU RHONE")]
        CHATEAUNEUF_DU_RHONE,

        /// <summary>
        ///CHENAS
        /// </summary>
        [Description("CHENAS")]
        CHENAS,

        /// <summary>
        ///CHEVERNY
        /// </summary>
        [Description("CHEVERNY")]
        CHEVERNY,

        /// <summary>
        ///CHIGNIN BERGERON
        /// </summary>
        [Description("CHIGNIN BERGERON")]
        CHIGNIN_BERGERON,

        /// <summary>
        ///CHINON
        /// </summary>
        [Description("CHINON")]
        CHINON,

        /// <summary>
        ///CHIROUBLE
        /// </summary>
        [Description("CHIROUBLE")]
        CHIROUBLE,

        /// <summary>
        ///CHUSCLAN
        /// </summary>
        [Description("CHUSCLAN")]
        CHUSCLAN,

        /// <summary>
        ///CIRE CLESSE
        /// </summary>
        [Description("CIRE CLESSE")]
        CIRE_CLESSE,

        /// <summary>
        ///CLAIRETTE AGRIBLANC
        /// </summary>
        [Description("CLAIRETTE AGRIBLANC")]
        CLAIRETTE_AGRIBLANC,

        /// <summary>
        ///CLAIRETTE D'ADISSAN
        /// </summary>
        [Description("CLAIRETTE D'ADISSAN")]
        CLAIRETTE_DADISSAN,

        /// <summary>
        ///CLAIRETTE DIE
        /// </summary>
        [Description("CLAIRETTE DIE")]
        CLAIRETTE_DIE,

        /// <summary>
        ///CLAPE
        /// </summary>
        [Description("CLAPE")]
        CLAPE,

        /// <summary>
        ///CLOCHERS ET TERROIRS
        /// </summary>
        [Description("CLOCHERS ET TERROIRS")]
        CLOCHERS_ET_TERROIRS,

        /// <summary>
        ///CLOS DU PRINCE NOIR
        /// </summary>
        [Description("CLOS DU PRINCE NOIR")]
        CLOS_DU_PRINCE_NOIR,

        /// <summary>
        ///COGNAC
        /// </summary>
        [Description("COGNAC")]
        COGNAC,

        /// <summary>
        ///COGNAC BON BOIS
        /// </summary>
        [Description("COGNAC BON BOIS")]
        COGNAC_BON_BOIS,

        /// <summary>
        ///COGNAC FIN BOIS
        /// </summary>
        [Description("COGNAC FIN BOIS")]
        COGNAC_FIN_BOIS,

        /// <summary>
        ///COGNAC FINBOIS
        /// </summary>
        [Description("COGNAC FINBOIS")]
        COGNAC_FINBOIS,

        /// <summary>
        ///COGNAC FINS BOIS
        /// </summary>
        [Description("COGNAC FINS BOIS")]
        COGNAC_FINS_BOIS,

        /// <summary>
        ///COGNAC GRANDE CHAMPAGNE
        /// </summary>
        [Description("COGNAC GRANDE CHAMPAGNE")]
        COGNAC_GRANDE_CHAMPAGNE,

        /// <summary>
        ///COGNAC PETITE CHAMPAGNE
        /// </summary>
        [Description("COGNAC PETITE CHAMPAGNE")]
        COGNAC_PETITE_CHAMPAGNE,

        /// <summary>
        ///COGNAC UNIVIN
        /// </summary>
        [Description("COGNAC UNIVIN")]
        COGNAC_UNIVIN,

        /// <summary>
        ///COLLINE DE LA MOURE
        /// </summary>
        [Description("COLLINE DE LA MOURE")]
        COLLINE_DE_LA_MOURE,

        /// <summary>
        ///COMOS
        /// </summary>
        [Description("COMOS")]
        COMOS,

        /// <summary>
        ///CONDRIEU
        /// </summary>
        [Description("CONDRIEU")]
        CONDRIEU,

        /// <summary>
        ///CORBIERES
        /// </summary>
        [Description("CORBIERES")]
        CORBIERES,

        /// <summary>
        ///COSTES CHABERTES
        /// </summary>
        [Description("COSTES CHABERTES")]
        COSTES_CHABERTES,

        /// <summary>
        ///COSTIER DE NIMES
        /// </summary>
        [Description("COSTIER DE NIMES")]
        COSTIER_DE_NIMES,

        /// <summary>
        ///COSTIERES DE NIMES
        /// </summary>
        [Description("COSTIERES DE NIMES")]
        COSTIERES_DE_NIMES,

        /// <summary>
        ///COTE BOURG - BORDEAUX
        /// </summary>
        [Description("COTE BOURG - BORDEAUX")]
        COTE_BOURG__BORDEAUX,

        /// <summary>
        ///COTE DE BOURG
        /// </summary>
        [Description("COTE DE BOURG")]
        COTE_DE_BOURG,

        /// <summary>
        ///COTE DE CASTILLON
        /// </summary>
        [Description("COTE DE CASTILLON")]
        COTE_DE_CASTILLON,

        /// <summary>
        ///COTE DE GASCOGNE
        /// </summary>
        [Description("COTE DE GASCOGNE")]
        COTE_DE_GASCOGNE,

        /// <summary>
        ///COTE DE LUBAC
        /// </summary>
        [Description("COTE DE LUBAC")]
        COTE_DE_LUBAC,

        /// <summary>
        ///COTE DE MONGUE
        /// </summary>
        [Description("COTE DE MONGUE")]
        COTE_DE_MONGUE,

        /// <summary>
        ///COTE DE PROVENCE
        /// </summary>
        [Description("COTE DE PROVENCE")]
        COTE_DE_PROVENCE,

        /// <summary>
        ///COTE DE TOUL
        /// </summary>
        [Description("COTE DE TOUL")]
        COTE_DE_TOUL,

        /// <summary>
        ///COTE DE VENTOUX
        /// </summary>
        [Description("COTE DE VENTOUX")]
        COTE_DE_VENTOUX,

        /// <summary>
        ///COTE DU FRONTONNAIS
        /// </summary>
        [Description("COTE DU FRONTONNAIS")]
        COTE_DU_FRONTONNAIS,

        /// <summary>
        ///COTE DU JURA
        /// </summary>
        [Description("COTE DU JURA")]
        COTE_DU_JURA,

        /// <summary>
        ///COTE DU LUBERON
        /// </summary>
        [Description("COTE DU LUBERON")]
        COTE_DU_LUBERON,

        /// <summary>
        ///COTE DU RHONE
        /// </summary>
        [Description("COTE DU RHONE")]
        COTE_DU_RHONE,

        /// <summary>
        ///COTE DU RHONE VILLAGE
        /// </summary>
        [Description("COTE DU RHONE VILLAGE")]
        COTE_DU_RHONE_VILLAGE,

        /// <summary>
        ///COTE DU ROUSSILLON
        /// </summary>
        [Description("COTE DU ROUSSILLON")]
        COTE_DU_ROUSSILLON,

        /// <summary>
        ///COTE DU SENTONE
        /// </summary>
        [Description("COTE DU SENTONE")]
        COTE_DU_SENTONE,

        /// <summary>
        ///COTE DU VENTOUX
        /// </summary>
        [Description("COTE DU VENTOUX")]
        COTE_DU_VENTOUX,

        /// <summary>
        ///COTE LUBERON
        /// </summary>
        [Description("COTE LUBERON")]
        COTE_LUBERON,

        /// <summary>
        ///COTE PROVENCE VAR SUD
        /// </summary>
        [Description("COTE PROVENCE VAR SUD")]
        COTE_PROVENCE_VAR_SUD,

        /// <summary>
        ///COTE ROANAISE
        /// </summary>
        [Description("COTE ROANAISE")]
        COTE_ROANAISE,

        /// <summary>
        ///COTE ROANNAISE
        /// </summary>
        [Description("COTE ROANNAISE")]
        COTE_ROANNAISE,

        /// <summary>
        ///COTE ROTIE
        /// </summary>
        [Description("COTE ROTIE")]
        COTE_ROTIE,

        /// <summary>
        ///COTE SAINT MONT
        /// </summary>
        [Description("COTE SAINT MONT")]
        COTE_SAINT_MONT,

        /// <summary>
        ///COTEAU D'AIX
        /// </summary>
        [Description("COTEAU D'AIX")]
        COTEAU_DAIX,

        /// <summary>
        ///COTEAU DU GIENNOIS
        /// </summary>
        [Description("COTEAU DU GIENNOIS")]
        COTEAU_DU_GIENNOIS,

        /// <summary>
        ///COTEAU LAYON
        /// </summary>
        [Description("COTEAU LAYON")]
        COTEAU_LAYON,

        /// <summary>
        ///COTEAUX D'AIX
        /// </summary>
        [Description("COTEAUX D'AIX")]
        COTEAUX_DAIX,

        /// <summary>
        ///COTEAUX D'AIX EN PCE
        /// </summary>
        [Description("COTEAUX D'AIX EN PCE")]
        COTEAUX_DAIX_EN_PCE,


        /// <summary>
        ///COTEAUX DE BESSOLLE
        /// </summary>
        [Description("COTEAUX DE BESSOLLE")]
        COTEAUX_DE_BESSOLLE,

        /// <summary>
        ///COTEAUX DE LANGUEDOC
        /// </summary>
        [Description("COTEAUX DE LANGUEDOC")]
        COTEAUX_DE_LANGUEDOC,

        /// <summary>
        ///COTEAUX D'ENSERUNE
        /// </summary>
        [Description("COTEAUX D'ENSERUNE")]
        COTEAUX_DENSERUNE,

        /// <summary>
        ///COTEAUX DU GIENNOIS
        /// </summary>
        [Description("COTEAUX DU GIENNOIS")]
        COTEAUX_DU_GIENNOIS,

        /// <summary>
        ///COTEAUX DU LANGUEDOC
        /// </summary>
        [Description("COTEAUX DU LANGUEDOC")]
        COTEAUX_DU_LANGUEDOC,

        /// <summary>
        ///COTEAUX DU LAYON
        /// </summary>
        [Description("COTEAUX DU LAYON")]
        COTEAUX_DU_LAYON,

        /// <summary>
        ///COTEAUX DU LOIR
        /// </summary>
        [Description("COTEAUX DU LOIR")]
        COTEAUX_DU_LOIR,

        /// <summary>
        ///COTEAUX DU QUERCY
        /// </summary>
        [Description("COTEAUX DU QUERCY")]
        COTEAUX_DU_QUERCY,

        /// <summary>
        ///COTEAUX DU TRICASTIN
        /// </summary>
        [Description("COTEAUX DU TRICASTIN")]
        COTEAUX_DU_TRICASTIN,

        /// <summary>
        ///COTEAUX LANGUEDOC
        /// </summary>
        [Description("COTEAUX LANGUEDOC")]
        COTEAUX_LANGUEDOC,

        /// <summary>
        ///COTEAUX PONT DU GARD
        /// </summary>
        [Description("COTEAUX PONT DU GARD")]
        COTEAUX_PONT_DU_GARD,

        /// <summary>
        ///COTEAUX VAROIS
        /// </summary>
        [Description("COTEAUX VAROIS")]
        COTEAUX_VAROIS,

        /// <summary>
        ///COTES DE BLAYE
        /// </summary>
        [Description("COTES DE BLAYE")]
        COTES_DE_BLAYE,

        /// <summary>
        ///COTES DE CASTILLON
        /// </summary>
        [Description("COTES DE CASTILLON")]
        COTES_DE_CASTILLON,

        /// <summary>
        ///COTES DE DURAS
        /// </summary>
        [Description("COTES DE DURAS")]
        COTES_DE_DURAS,

        /// <summary>
        ///COTES DE FRANCS
        /// </summary>
        [Description("COTES DE FRANCS")]
        COTES_DE_FRANCS,

        /// <summary>
        ///COTES DE GASCOGNE
        /// </summary>
        [Description("COTES DE GASCOGNE")]
        COTES_DE_GASCOGNE,

        /// <summary>
        ///COTES DE MONTRAVEL
        /// </summary>
        [Description("COTES DE MONTRAVEL")]
        COTES_DE_MONTRAVEL,

        /// <summary>
        ///COTES DE PROVENCE
        /// </summary>
        [Description("COTES DE PROVENCE")]
        COTES_DE_PROVENCE,

        /// <summary>
        ///COTES DE RHONE
        /// </summary>
        [Description("COTES DE RHONE")]
        COTES_DE_RHONE,

        /// <summary>
        ///COTES DE VENTOUX
        /// </summary>
        [Description("COTES DE VENTOUX")]
        COTES_DE_VENTOUX,

        /// <summary>
        ///COTES DU FRONTONNAIS
        /// </summary>
        [Description("COTES DU FRONTONNAIS")]
        COTES_DU_FRONTONNAIS,

        /// <summary>
        ///COTES DU JURA
        /// </summary>
        [Description("COTES DU JURA")]
        COTES_DU_JURA,

        /// <summary>
        ///COTES DU LUBERON
        /// </summary>
        [Description("COTES DU LUBERON")]
        COTES_DU_LUBERON,

        /// <summary>
        ///COTES DU MARMANDAIS
        /// </summary>
        [Description("COTES DU MARMANDAIS")]
        COTES_DU_MARMANDAIS,

        /// <summary>
        ///COTES DU RHONE
        /// </summary>
        [Description("COTES DU RHONE")]
        COTES_DU_RHONE,

        /// <summary>
        ///COTES DU RHONE COSTIERES
        /// </summary>
        [Description("COTES DU RHONE COSTIERES")]
        COTES_DU_RHONE_COSTIERES,

        /// <summary>
        ///COTES DU RHONE GENERIQUE
        /// </summary>
        [Description("COTES DU RHONE GENERIQUE")]
        COTES_DU_RHONE_GENERIQUE,

        /// <summary>
        ///COTES DU RHONE REGIONAL
        /// </summary>
        [Description("COTES DU RHONE REGIONAL")]
        COTES_DU_RHONE_REGIONAL,

        /// <summary>
        ///COTES DU VENTOUX
        /// </summary>
        [Description("COTES DU VENTOUX")]
        COTES_DU_VENTOUX,

        /// <summary>
        ///COTES DUV ENTOUX
        /// </summary>
        [Description("COTES DUV ENTOUX")]
        COTES_DUV_ENTOUX,

        /// <summary>
        ///CRAVANT
        /// </summary>
        [Description("CRAVANT")]
        CRAVANT,

        /// <summary>
        ///CROZES
        /// </summary>
        [Description("CROZES")]
        CROZES,

        /// <summary>
        ///CROZES HERMITAGE
        /// </summary>
        [Description("CROZES HERMITAGE")]
        CROZES_HERMITAGE,

        /// <summary>
        ///CRU BOURGEOIS EN 1932
        /// </summary>
        [Description("CRU BOURGEOIS EN 1932")]
        CRU_BOURGEOIS_EN_1932,

        /// <summary>
        ///CRU LA LIVINIERE
        /// </summary>
        [Description("CRU LA LIVINIERE")]
        CRU_LA_LIVINIERE,

        /// <summary>
        ///CRUS BLANCS VINZELLES
        /// </summary>
        [Description("CRUS BLANCS VINZELLES")]
        CRUS_BLANCS_VINZELLES,

        /// <summary>
        ///CUISAULT
        /// </summary>
        [Description("CUISAULT")]
        CUISAULT,

        /// <summary>
        ///DANGOLSHEIM
        /// </summary>
        [Description("DANGOLSHEIM")]
        DANGOLSHEIM,

        /// <summary>
        ///DIRSTELBERG
        /// </summary>
        [Description("DIRSTELBERG")]
        DIRSTELBERG,

        /// <summary>
        ///DOMAINE DE CAPDELUDE
        /// </summary>
        [Description("DOMAINE DE CAPDELUDE")]
        DOMAINE_DE_CAPDELUDE,

        /// <summary>
        ///DOMAINE DE COURREGES
        /// </summary>
        [Description("DOMAINE DE COURREGES")]
        DOMAINE_DE_COURREGES,

        /// <summary>
        ///DOMAINE DE MEAUX
        /// </summary>
        [Description("DOMAINE DE MEAUX")]
        DOMAINE_DE_MEAUX,

        /// <summary>
        ///DURAS
        /// </summary>
        [Description("DURAS")]
        DURAS,

        /// <summary>
        ///DURAS - FER - MUSCADE
        /// </summary>
        [Description("DURAS - FER - MUSCADE")]
        DURAS__FER__MUSCADE,

        /// <summary>
        ///ENTRE 2 MERS BORDEAUX
        /// </summary>
        [Description("ENTRE 2 MERS BORDEAUX")]
        ENTRE_2_MERS_BORDEAUX,

        /// <summary>
        ///ENTRE DEUX MERS
        /// </summary>
        [Description("ENTRE DEUX MERS")]
        ENTRE_DEUX_MERS,

        /// <summary>
        ///ENTRE DEUX MERS ET BORDEAUX
        /// </summary>
        [Description("ENTRE DEUX MERS ET BORDEAUX")]
        ENTRE_DEUX_MERS_ET_BORDEAUX,

        /// <summary>
        ///FAUGERES
        /// </summary>
        [Description("FAUGERES")]
        FAUGERES,

        /// <summary>
        ///FEUS BOIS
        /// </summary>
        [Description("FEUS BOIS")]
        FEUS_BOIS,

        /// <summary>
        ///FINS BOIS
        /// </summary>
        [Description("FINS BOIS")]
        FINS_BOIS,

        /// <summary>
        ///FITOU
        /// </summary>
        [Description("FITOU")]
        FITOU,

        /// <summary>
        ///FLEURIE
        /// </summary>
        [Description("FLEURIE")]
        FLEURIE,

        /// <summary>
        ///FOLLE BLANCHE
        /// </summary>
        [Description("FOLLE BLANCHE")]
        FOLLE_BLANCHE,

        /// <summary>
        ///FOUILLY FUISSE
        /// </summary>
        [Description("FOUILLY FUISSE")]
        FOUILLY_FUISSE,

        /// <summary>
        ///FRONSAC
        /// </summary>
        [Description("FRONSAC")]
        FRONSAC,

        /// <summary>
        ///FRONTON
        /// </summary>
        [Description("FRONTON")]
        FRONTON,

        /// <summary>
        ///GAMAY
        /// </summary>
        [Description("GAMAY")]
        GAMAY,

        /// <summary>
        ///GAMAY - CHARDONNAY
        /// </summary>
        [Description("GAMAY - CHARDONNAY")]
        GAMAY__CHARDONNAY,

        /// <summary>
        ///GERWURTSRAMINER
        /// </summary>
        [Description("GERWURTSRAMINER")]
        GERWURTSRAMINER,

        /// <summary>
        ///GEWURZTRAMINER
        /// </summary>
        [Description("GEWURZTRAMINER")]
        GEWURTZTRAMINER,

        /// <summary>
        ///GIGONDAS
        /// </summary>
        [Description("GIGONDAS")]
        GIGONDAS,

        /// <summary>
        ///GIVRY
        /// </summary>
        [Description("GIVRY")]
        GIVRY,

        /// <summary>
        ///GRAGES
        /// </summary>
        [Description("GRAGES")]
        GRAGES,

        /// <summary>
        ///GRANDE CHAMPAGNE
        /// </summary>
        [Description("GRANDE CHAMPAGNE")]
        GRANDE_CHAMPAGNE,

        /// <summary>
        ///GRENACHE CARDINAL
        /// </summary>
        [Description("GRENACHE CARDINAL")]
        GRENACHE_CARDINAL,

        /// <summary>
        ///GRENACHE ET CARIGNAN
        /// </summary>
        [Description("GRENACHE ET CARIGNAN")]
        GRENACHE_ET_CARIGNAN,

        /// <summary>
        ///GROS MANSENG
        /// </summary>
        [Description("GROS MANSENG")]
        GROS_MANSENG,

        /// <summary>
        ///TANNAT
        /// </summary>
        [Description("TANNAT")]
        TANNAT,

        /// <summary>
        ///GROS PLANT
        /// </summary>
        [Description("GROS PLANT")]
        GROS_PLANT,

        /// <summary>
        ///HAUT MEDOC
        /// </summary>
        [Description("HAUT MEDOC")]
        HAUT_MEDOC,

        /// <summary>
        ///HAUTE COTE DE BEAUNE
        /// </summary>
        [Description("HAUTE COTE DE BEAUNE")]
        HAUTE_COTE_DE_BEAUNE,

        /// <summary>
        ///HAUTES COTES DE NUITS
        /// </summary>
        [Description("HAUTES COTES DE NUITS")]
        HAUTES_COTES_DE_NUITS,

        /// <summary>
        ///HERAULT
        /// </summary>
        [Description("HERAULT")]
        HERAULT,

        /// <summary>
        ///HERBAGE CLAIR
        /// </summary>
        [Description("HERBAGE CLAIR")]
        HERBAGE_CLAIR,

        /// <summary>
        ///HERMES
        /// </summary>
        [Description("HERMES")]
        HERMES,

        /// <summary>
        ///PLANTAT
        /// </summary>
        [Description("PLANTAT")]
        PLANTAT,

        /// <summary>
        ///HONTEMIEUX - MONTOYA
        /// </summary>
        [Description("HONTEMIEUX - MONTOYA")]
        HONTEMIEUX__MONTOYA,

        /// <summary>
        ///JASNIERE
        /// </summary>
        [Description("JASNIERE")]
        JASNIERE,

        /// <summary>
        ///JURA
        /// </summary>
        [Description("JURA")]
        JURA,

        /// <summary>
        ///JURANCON
        /// </summary>
        [Description("JURANCON")]
        JURANCON,

        /// <summary>
        ///LAGORCE MOULIS
        /// </summary>
        [Description("LAGORCE MOULIS")]
        LAGORCE_MOULIS,

        /// <summary>
        ///LALANDE DE POMEROL
        /// </summary>
        [Description("LALANDE DE POMEROL")]
        LALANDE_DE_POMEROL,

        /// <summary>
        ///LANGUEDOC -
        /// </summary>
        [Description("LANGUEDOC -")]
        LANGUEDOC_,

        /// <summary>
        ///LE ROSE DE BESSAN
        /// </summary>
        [Description("LE ROSE DE BESSAN")]
        LE_ROSE_DE_BESSAN,

        /// <summary>
        ///LES TROIS GRAPPES
        /// </summary>
        [Description("LES TROIS GRAPPES")]
        LES_TROIS_GRAPPES,

        /// <summary>
        ///LIRAC
        /// </summary>
        [Description("LIRAC")]
        LIRAC,

        /// <summary>
        ///LISTRAC
        /// </summary>
        [Description("LISTRAC")]
        LISTRAC,

        /// <summary>
        ///LUBERON
        /// </summary>
        [Description("LUBERON")]
        LUBERON,

        /// <summary>
        ///LUSSAC
        /// </summary>
        [Description("LUSSAC")]
        LUSSAC,

        /// <summary>
        ///MACON
        /// </summary>
        [Description("MACON")]
        MACON,

        /// <summary>
        ///MACON BLANC
        /// </summary>
        [Description("MACON BLANC")]
        MACON_BLANC,

        /// <summary>
        ///MACON BLANC CHARDONNA
        /// </summary>
        [Description("MACON BLANC CHARDONNA")]
        MACON_BLANC_CHARDONNA,

        /// <summary>
        ///MACON BLANC ET ROUGE
        /// </summary>
        [Description("MACON BLANC ET ROUGE")]
        MACON_BLANC_ET_ROUGE,

        /// <summary>
        ///MACON POUILLY
        /// </summary>
        [Description("MACON POUILLY")]
        MACON_POUILLY,

        /// <summary>
        ///MACON ROUGE
        /// </summary>
        [Description("MACON ROUGE")]
        MACON_ROUGE,

        /// <summary>
        ///MACON VILLAGE
        /// </summary>
        [Description("MACON VILLAGE")]
        MACON_VILLAGE,

        /// <summary>
        ///MADIRAN
        /// </summary>
        [Description("MADIRAN")]
        MADIRAN,

        /// <summary>
        ///MADIRAN-PACHERENC
        /// </summary>
        [Description("MADIRAN-PACHERENC")]
        MADIRANPACHERENC,

        /// <summary>
        ///MALBEC
        /// </summary>
        [Description("MALBEC")]
        MALBEC,

        /// <summary>
        ///MARANGES
        /// </summary>
        [Description("MARANGES")]
        MARANGES,

        /// <summary>
        ///MARGAUX
        /// </summary>
        [Description("MARGAUX")]
        MARGAUX,

        /// <summary>
        ///MEDOC
        /// </summary>
        [Description("MEDOC")]
        MEDOC,

        /// <summary>
        ///MELON
        /// </summary>
        [Description("MELON")]
        MELON,

        /// <summary>
        ///MELON DE BOURGOGNE
        /// </summary>
        [Description("MELON DE BOURGOGNE")]
        MELON_DE_BOURGOGNE,

        /// <summary>
        ///MENETOU
        /// </summary>
        [Description("MENETOU")]
        MENETOU,

        /// <summary>
        ///MENETOU SALON
        /// </summary>
        [Description("MENETOU SALON")]
        MENETOU_SALON,

        /// <summary>
        ///MERCUREY
        /// </summary>
        [Description("MERCUREY")]
        MERCUREY,

        /// <summary>
        ///MERLOT ET CARIGNAN
        /// </summary>
        [Description("MERLOT ET CARIGNAN")]
        MERLOT_ET_CARIGNAN,

        /// <summary>
        ///MERLOT
        /// </summary>
        [Description("MERLOT")]
        MERLOT,

        /// <summary>
        ///CABERNET ...
        /// </summary>
        [Description("CABERNET ...")]
        CABERNET_,

        /// <summary>
        ///MINERVOIS
        /// </summary>
        [Description("MINERVOIS")]
        MINERVOIS,

        /// <summary>
        ///MONBAZILLAC
        /// </summary>
        [Description("MONBAZILLAC")]
        MONBAZILLAC,

        /// <summary>
        ///MONTAGNIEU
        /// </summary>
        [Description("MONTAGNIEU")]
        MONTAGNIEU,

        /// <summary>
        ///MONTAGNY
        /// </summary>
        [Description("MONTAGNY")]
        MONTAGNY,

        /// <summary>
        ///MONTAGNY 1ER CRU
        /// </summary>
        [Description("MONTAGNY 1ER CRU")]
        MONTAGNY_1ER_CRU,

        /// <summary>
        ///MONTLOUIS
        /// </summary>
        [Description("MONTLOUIS")]
        MONTLOUIS,

        /// <summary>
        ///MONTRAUD - BERGERAC
        /// </summary>
        [Description("MONTRAUD - BERGERAC")]
        MONTRAUD__BERGERAC,

        /// <summary>
        ///MOSLINS
        /// </summary>
        [Description("MOSLINS")]
        MOSLINS,

        /// <summary>
        ///MUSCADET
        /// </summary>
        [Description("MUSCADET")]
        MUSCADET,

        /// <summary>
        ///MUSCAT
        /// </summary>
        [Description("MUSCAT")]
        MUSCAT,

        /// <summary>
        ///MUSCAT DU CAP CORSE
        /// </summary>
        [Description("MUSCAT DU CAP CORSE")]
        MUSCAT_DU_CAP_CORSE,

        /// <summary>
        ///NIVERNOIS
        /// </summary>
        [Description("NIVERNOIS")]
        NIVERNOIS,

        /// <summary>
        ///ORDINAIRE
        /// </summary>
        [Description("ORDINAIRE")]
        ORDINAIRE,

        /// <summary>
        ///PECHARMANT
        /// </summary>
        [Description("PECHARMANT")]
        PECHARMANT,

        /// <summary>
        ///PESSAC LEOGNAN
        /// </summary>
        [Description("PESSAC LEOGNAN")]
        PESSAC_LEOGNAN,

        /// <summary>
        ///PETIT CHABLIS
        /// </summary>
        [Description("PETIT CHABLIS")]
        PETIT_CHABLIS,

        /// <summary>
        ///PETITE CHAMPAGNE
        /// </summary>
        [Description("PETITE CHAMPAGNE")]
        PETITE_CHAMPAGNE,

        /// <summary>
        ///PIC SAINT LOCYN
        /// </summary>
        [Description("PIC SAINT LOCYN")]
        PIC_SAINT_LOCYN,

        /// <summary>
        ///PIC ST LOUP
        /// </summary>
        [Description("PIC ST LOUP")]
        PIC_ST_LOUP,

        /// <summary>
        ///PICPOU
        /// </summary>
        [Description("PICPOU")]
        PICPOU,

        /// <summary>
        ///PICPOUL
        /// </summary>
        [Description("PICPOUL")]
        PICPOUL,

        /// <summary>
        ///PINEAU
        /// </summary>
        [Description("PINEAU")]
        PINEAU,

        /// <summary>
        ///PINOT
        /// </summary>
        [Description("PINOT")]
        PINOT,

        /// <summary>
        ///PINOT NOIR
        /// </summary>
        [Description("PINOT NOIR")]
        PINOT_NOIR,

        /// <summary>
        ///POMEROL
        /// </summary>
        [Description("POMEROL")]
        POMEROL,

        /// <summary>
        ///POUILLY
        /// </summary>
        [Description("POUILLY")]
        POUILLY,

        /// <summary>
        ///POUILLY SUR LOIRE
        /// </summary>
        [Description("POUILLY SUR LOIRE")]
        POUILLY_SUR_LOIRE,

        /// <summary>
        ///RAISSELTE DE FRANGY
        /// </summary>
        [Description("RAISSELTE DE FRANGY")]
        RAISSELTE_DE_FRANGY,

        /// <summary>
        ///REUILLY
        /// </summary>
        [Description("REUILLY")]
        REUILLY,

        /// <summary>
        ///RIESLING
        /// </summary>
        [Description("RIESLING")]
        RIESLING,

        /// <summary>
        ///ROSETTE ET BERGERAC
        /// </summary>
        [Description("ROSETTE ET BERGERAC")]
        ROSETTE_ET_BERGERAC,

        /// <summary>
        ///SAINT CHINIAN
        /// </summary>
        [Description("SAINT CHINIAN")]
        SAINT_CHINIAN,

        /// <summary>
        ///SAINT CHRISTOL
        /// </summary>
        [Description("SAINT CHRISTOL")]
        SAINT_CHRISTOL,

        /// <summary>
        ///SAINT EMILION
        /// </summary>
        [Description("SAINT EMILION")]
        SAINT_EMILION,

        /// <summary>
        ///SAINT GEORGES D'ORQUES
        /// </summary>
        [Description("SAINT GEORGES D'ORQUES")]
        SAINT_GEORGES_DORQUES,

        /// <summary>
        ///SAINT J. DE MINERVOIS
        /// </summary>
        [Description("SAINT J. DE MINERVOIS")]
        SAINT_J_DE_MINERVOIS,

        /// <summary>
        ///SAINT JOSEPH
        /// </summary>
        [Description("SAINT JOSEPH")]
        SAINT_JOSEPH,

        /// <summary>
        ///SAINT JULIEN
        /// </summary>
        [Description("SAINT JULIEN")]
        SAINT_JULIEN,

        /// <summary>
        ///SAINT MONT
        /// </summary>
        [Description("SAINT MONT")]
        SAINT_MONT,

        /// <summary>
        ///SAINT PERAY
        /// </summary>
        [Description("SAINT PERAY")]
        SAINT_PERAY,

        /// <summary>
        ///SAINT POURCAIN
        /// </summary>
        [Description("SAINT POURCAIN")]
        SAINT_POURCAIN,

        /// <summary>
        ///SAINT SATURNIN
        /// </summary>
        [Description("SAINT SATURNIN")]
        SAINT_SATURNIN,

        /// <summary>
        ///SAINT THIBERY
        /// </summary>
        [Description("SAINT THIBERY")]
        SAINT_THIBERY,

        /// <summary>
        ///SANCERRE
        /// </summary>
        [Description("SANCERRE")]
        SANCERRE,

        /// <summary>
        ///SAUMUR
        /// </summary>
        [Description("SAUMUR")]
        SAUMUR,

        /// <summary>
        ///SAUTERNES
        /// </summary>
        [Description("SAUTERNES")]
        SAUTERNES,

        /// <summary>
        ///SAUTERNES 2CRU CLASSE
        /// </summary>
        [Description("SAUTERNES 2CRU CLASSE")]
        SAUTERNES_2CRU_CLASSE,

        /// <summary>
        ///SAUVIGNON/GAMAY
        /// </summary>
        [Description("SAUVIGNON/GAMAY")]
        SAUVIGNONSurGAMAY,

        /// <summary>
        ///SAVENNIERES
        /// </summary>
        [Description("SAVENNIERES")]
        SAVENNIERES,

        /// <summary>
        ///SAVIGNY LES BEAUNE
        /// </summary>
        [Description("SAVIGNY LES BEAUNE")]
        SAVIGNY_LES_BEAUNE,

        /// <summary>
        ///SIX CLOCHERS
        /// </summary>
        [Description("SIX CLOCHERS")]
        SIX_CLOCHERS,

        /// <summary>
        ///SYLVANER
        /// </summary>
        [Description("SYLVANER")]
        SYLVANER,

        /// <summary>
        ///SYLVANER GEWURSTRAMINER
        /// </summary>
        [Description("SYLVANER GEWURSTRAMINER")]
        SYLVANER_GEWURSTRAMINER,

        /// <summary>
        ///SYRAH ET PORTANT
        /// </summary>
        [Description("SYRAH ET PORTANT")]
        SYRAH_ET_PORTANT,

        /// <summary>
        ///TAISSY 94%
        /// </summary>
        [Description("TAISSY 94%")]
        TAISSY_94Pct,

        /// <summary>
        ///TAVEL
        /// </summary>
        [Description("TAVEL")]
        TAVEL,

        /// <summary>
        ///TOURAINE
        /// </summary>
        [Description("TOURAINE")]
        TOURAINE,

        /// <summary>
        ///TOURAINE ET AZAY
        /// </summary>
        [Description("TOURAINE ET AZAY")]
        TOURAINE_ET_AZAY,

        /// <summary>
        ///TRICASTIN
        /// </summary>
        [Description("TRICASTIN")]
        TRICASTIN,

        /// <summary>
        ///UGNI BLANC
        /// </summary>
        [Description("UGNI BLANC")]
        UGNI_BLANC,

        /// <summary>
        ///UNI BLANC
        /// </summary>
        [Description("UNI BLANC")]
        UNI_BLANC,

        /// <summary>
        ///VALENCAY
        /// </summary>
        [Description("VALENCAY")]
        VALENCAY,

        /// <summary>
        ///VALENCE
        /// </summary>
        [Description("VALENCE")]
        VALENCE,

        /// <summary>
        ///VCC
        /// </summary>
        [Description("VCC")]
        VCC,

        /// <summary>
        ///VDP HERAULT
        /// </summary>
        [Description("VDP HERAULT")]
        VDP_HERAULT,

        /// <summary>
        ///VENTOUX
        /// </summary>
        [Description("VENTOUX")]
        VENTOUX,

        /// <summary>
        ///VICOMTE D AUMELAS
        /// </summary>
        [Description("VICOMTE D AUMELAS")]
        VICOMTE_D_AUMELAS,

        /// <summary>
        ///VIEILLES VIGNES
        /// </summary>
        [Description("VIEILLES VIGNES")]
        VIEILLES_VIGNES,

        /// <summary>
        ///VIGNE AOC CONDRIEU
        /// </summary>
        [Description("VIGNE AOC CONDRIEU")]
        VIGNE_AOC_CONDRIEU,

        /// <summary>
        ///VIGNES AOC TOURAINE
        /// </summary>
        [Description("VIGNES AOC TOURAINE")]
        VIGNES_AOC_TOURAINE,

        /// <summary>
        ///VILLAGE
        /// </summary>
        [Description("VILLAGE")]
        VILLAGE,

        /// <summary>
        ///VIN BLANC
        /// </summary>
        [Description("VIN BLANC")]
        VIN_BLANC,

        /// <summary>
        ///VIN BLANC FINE BOIS
        /// </summary>
        [Description("VIN BLANC FINE BOIS")]
        VIN_BLANC_FINE_BOIS,

        /// <summary>
        ///VIN DE PAYS
        /// </summary>
        [Description("VIN DE PAYS")]
        VIN_DE_PAYS,

        /// <summary>
        ///VIN DE PAYS D'OC
        /// </summary>
        [Description("VIN DE PAYS D'OC")]
        VIN_DE_PAYS_DOC,

        /// <summary>
        ///VIN DE TABLE
        /// </summary>
        [Description("VIN DE TABLE")]
        VIN_DE_TABLE,

        /// <summary>
        ///VIN ROUGE
        /// </summary>
        [Description("VIN ROUGE")]
        VIN_ROUGE,

        /// <summary>
        ///VIN TRANQUILLE
        /// </summary>
        [Description("VIN TRANQUILLE")]
        VIN_TRANQUILLE,

        /// <summary>
        ///VOUVRAY
        /// </summary>
        [Description("VOUVRAY")]
        VOUVRAY,
    }
}
