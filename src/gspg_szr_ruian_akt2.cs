/*
 * Wraps one stored procedure call, SPG_SZR_RUIAN_AKT2 under owner VAS, in a class whose fields are
 * typed parameter holders bound by SourceColumn to the procedure's parameter names. A caller fills
 * the twenty-two input holders, either one by one through the properties or all at once through
 * one of the two SetInParams overloads. Then it calls Execute, which prepares the call, binds the
 * inputs and the five outputs, runs it and passes the outcome to the base class's CheckSpResult.
 * Two inputs get defaults in their getters when left null: the log number is copied from
 * SessionInfo and the mode becomes 0. The five outputs are not stored here but in error holders
 * inherited from GSpgLogicGinBase.
 */
using System;
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.Support.Database;
using Telvovio.SzrRuian.Server;
namespace Telvovio.SzrRuian.Server
{
    /// <summary>
    /// Each instance holds the whole parameter set for one procedure call. Every setter and both
    /// SetInParams overloads write into the holder's DbValue and never replace the holder object,
    /// so the SourceColumn name given in the constructor stays with each field for the life of the
    /// instance.
    /// </summary>
    [System.Security.SecurityCritical]
    public class gspg_szr_ruian_akt2:
        GSpgLogicGinBase,
        Telvovio.General.GeneratedBy.GSPGenerator470
    {
        /// <summary>
        /// Input holder for a_log_por_cislo. It is the one input whose getter falls back to session
        /// data when it is null.
        /// </summary>
        private GInt32 m_oa_log_por_cislo;
        /// <summary>
        /// Input holder for a_com_mode. Its getter turns a null value into 0.
        /// </summary>
        private GInt16 m_oa_com_mode;
        /// <summary>
        /// The holders from here through m_oa_ixs_zmp have no default. Their getters return them
        /// exactly as set, so a holder the caller never filled goes to Execute as whatever the
        /// holder contains after construction.
        /// </summary>
        private GInt32 m_oa_adresni_misto;
        private GInt32 m_oa_cast_obce_kod;
        private GString m_oa_cast_obce_nazev;
        private GInt16 m_oa_cislo_domovni;
        private GInt16 m_oa_cislo_orientacni;
        private GString m_oa_cislo_or_pismeno;
        private GInt32 m_oa_obec_kod;
        private GString m_oa_obec_nazev;
        private GInt16 m_oa_okres_kod;
        private GString m_oa_okres_nazev;
        private GInt32 m_oa_posta_kod;
        private GString m_oa_posta_nazev;
        private GInt32 m_oa_staveb_objekt;
        private GInt16 m_oa_typ_cis_dom_kod;
        private GInt32 m_oa_ulice_kod;
        private GString m_oa_ulice_nazev;
        private GDateTime m_oa_dat_od;
        private GDateTime m_oa_dat_do;
        private GInt16 m_oa_aktivita;
        private GString m_oa_ixs_zmp;
        /// <summary>
        /// Creates every input holder with a SourceColumn equal to its property name. Execute binds
        /// holders, so these strings, not the C# field names, are the names the procedure's
        /// parameters are matched by.
        /// </summary>
        public gspg_szr_ruian_akt2(GDatabase db):
            base(db)
        {
            m_oa_log_por_cislo = new GInt32() { SourceColumn = "a_log_por_cislo" };
            m_oa_com_mode = new GInt16() { SourceColumn = "a_com_mode" };
            m_oa_adresni_misto = new GInt32() { SourceColumn = "a_adresni_misto" };
            m_oa_cast_obce_kod = new GInt32() { SourceColumn = "a_cast_obce_kod" };
            // The numbers passed to GString differ per field: 48 for most names, 32 for the okres
            // name, 1 for a_cislo_or_pismeno and 12 for a_ixs_zmp. A change to the procedure's
            // parameter sizes has to be made here as well.
            m_oa_cast_obce_nazev = new GString(48) { SourceColumn = "a_cast_obce_nazev" };
            m_oa_cislo_domovni = new GInt16() { SourceColumn = "a_cislo_domovni" };
            m_oa_cislo_orientacni = new GInt16() { SourceColumn = "a_cislo_orientacni" };
            m_oa_cislo_or_pismeno = new GString(1) { SourceColumn = "a_cislo_or_pismeno" };
            m_oa_obec_kod = new GInt32() { SourceColumn = "a_obec_kod" };
            m_oa_obec_nazev = new GString(48) { SourceColumn = "a_obec_nazev" };
            m_oa_okres_kod = new GInt16() { SourceColumn = "a_okres_kod" };
            m_oa_okres_nazev = new GString(32) { SourceColumn = "a_okres_nazev" };
            m_oa_posta_kod = new GInt32() { SourceColumn = "a_posta_kod" };
            m_oa_posta_nazev = new GString(48) { SourceColumn = "a_posta_nazev" };
            m_oa_staveb_objekt = new GInt32() { SourceColumn = "a_staveb_objekt" };
            m_oa_typ_cis_dom_kod = new GInt16() { SourceColumn = "a_typ_cis_dom_kod" };
            m_oa_ulice_kod = new GInt32() { SourceColumn = "a_ulice_kod" };
            m_oa_ulice_nazev = new GString(48) { SourceColumn = "a_ulice_nazev" };
            m_oa_dat_od = new GDateTime() { SourceColumn = "a_dat_od" };
            m_oa_dat_do = new GDateTime() { SourceColumn = "a_dat_do" };
            m_oa_aktivita = new GInt16() { SourceColumn = "a_aktivita" };
            m_oa_ixs_zmp = new GString(12) { SourceColumn = "a_ixs_zmp" };
            // Execute passes these three values to SpPrepare in the order owner, package,
            // procedure.
            csOwnerName = "VAS";
            csPackageName = "";
            csProcedureName = "SPG_SZR_RUIAN_AKT2";
            // The output holders belong to the base class. Each property here returns a base
            // holder (v_err_code returns GinErrCode, and so on), so these lines set SourceColumn
            // on GinErrCode, GinSqlErr, GinIsamErr, GinTxtErr and GinLokErr.
            v_err_code.SourceColumn = "v_err_code";
            v_sql_err.SourceColumn = "v_sql_err";
            v_isam_err.SourceColumn = "v_isam_err";
            v_err_txt.SourceColumn = "v_err_txt";
            o_lok_err.SourceColumn = "o_lok_err";
            return;
        }
        /// <summary>
        /// Passes a null GDatabase to the main constructor. Which database the call then uses is
        /// decided by the base class.
        /// </summary>
        public gspg_szr_ruian_akt2():
            this((GDatabase)null)
        {
            return;
        }
        /// <summary>
        /// Reading this property is what applies the default. If the holder is null, the first get
        /// copies SessionInfo.LogPorCislo.DbValue into it, and later gets return that stored value,
        /// not a fresh session value. For example, if the instance is never set and Execute is
        /// called, the session's log number is bound at that moment.
        /// </summary>
        public GInt32 a_log_por_cislo
        {
            get
            {
                if (m_oa_log_por_cislo.IsNull)
                {
                    m_oa_log_por_cislo.DbValue = SessionInfo.LogPorCislo.DbValue;
                }
                return m_oa_log_por_cislo;
            }
            // Copies only the value into the existing holder. Passing a null GInt32 reference
            // throws NullReferenceException here, not GArgumentNullException as SetInParams does.
            set
            {
                m_oa_log_por_cislo.DbValue = value.DbValue;
                return;
            }
        }
        /// <summary>
        /// Same lazy pattern as a_log_por_cislo, but with the constant 0. A holder left null, or
        /// set to a null value, is written as 0 the next time it is read, and Execute reads it, so
        /// the procedure never receives null for this input.
        /// </summary>
        public GInt16 a_com_mode
        {
            get
            {
                if (m_oa_com_mode.IsNull == true)
                {
                    m_oa_com_mode.DbValue = (Int16)0;
                }
                return m_oa_com_mode;
            }
            set
            {
                m_oa_com_mode.DbValue = value.DbValue;
                return;
            }
        }
        /// <summary>
        /// Plain accessor: the getter returns the holder as it is, with no default. The setter
        /// copies DbValue into the holder, so a null argument fails on the dereference. The
        /// remaining input properties down to a_ixs_zmp follow this same pattern.
        /// </summary>
        public GInt32 a_adresni_misto
        {
            get
            {
                return m_oa_adresni_misto;
            }
            set
            {
                m_oa_adresni_misto.DbValue = value.DbValue;
                return;
            }
        }
        public GInt32 a_cast_obce_kod
        {
            get
            {
                return m_oa_cast_obce_kod;
            }
            set
            {
                m_oa_cast_obce_kod.DbValue = value.DbValue;
                return;
            }
        }
        public GString a_cast_obce_nazev
        {
            get
            {
                return m_oa_cast_obce_nazev;
            }
            set
            {
                m_oa_cast_obce_nazev.DbValue = value.DbValue;
                return;
            }
        }
        public GInt16 a_cislo_domovni
        {
            get
            {
                return m_oa_cislo_domovni;
            }
            set
            {
                m_oa_cislo_domovni.DbValue = value.DbValue;
                return;
            }
        }
        public GInt16 a_cislo_orientacni
        {
            get
            {
                return m_oa_cislo_orientacni;
            }
            set
            {
                m_oa_cislo_orientacni.DbValue = value.DbValue;
                return;
            }
        }
        public GString a_cislo_or_pismeno
        {
            get
            {
                return m_oa_cislo_or_pismeno;
            }
            set
            {
                m_oa_cislo_or_pismeno.DbValue = value.DbValue;
                return;
            }
        }
        public GInt32 a_obec_kod
        {
            get
            {
                return m_oa_obec_kod;
            }
            set
            {
                m_oa_obec_kod.DbValue = value.DbValue;
                return;
            }
        }
        public GString a_obec_nazev
        {
            get
            {
                return m_oa_obec_nazev;
            }
            set
            {
                m_oa_obec_nazev.DbValue = value.DbValue;
                return;
            }
        }
        public GInt16 a_okres_kod
        {
            get
            {
                return m_oa_okres_kod;
            }
            set
            {
                m_oa_okres_kod.DbValue = value.DbValue;
                return;
            }
        }
        public GString a_okres_nazev
        {
            get
            {
                return m_oa_okres_nazev;
            }
            set
            {
                m_oa_okres_nazev.DbValue = value.DbValue;
                return;
            }
        }
        public GInt32 a_posta_kod
        {
            get
            {
                return m_oa_posta_kod;
            }
            set
            {
                m_oa_posta_kod.DbValue = value.DbValue;
                return;
            }
        }
        public GString a_posta_nazev
        {
            get
            {
                return m_oa_posta_nazev;
            }
            set
            {
                m_oa_posta_nazev.DbValue = value.DbValue;
                return;
            }
        }
        public GInt32 a_staveb_objekt
        {
            get
            {
                return m_oa_staveb_objekt;
            }
            set
            {
                m_oa_staveb_objekt.DbValue = value.DbValue;
                return;
            }
        }
        public GInt16 a_typ_cis_dom_kod
        {
            get
            {
                return m_oa_typ_cis_dom_kod;
            }
            set
            {
                m_oa_typ_cis_dom_kod.DbValue = value.DbValue;
                return;
            }
        }
        public GInt32 a_ulice_kod
        {
            get
            {
                return m_oa_ulice_kod;
            }
            set
            {
                m_oa_ulice_kod.DbValue = value.DbValue;
                return;
            }
        }
        public GString a_ulice_nazev
        {
            get
            {
                return m_oa_ulice_nazev;
            }
            set
            {
                m_oa_ulice_nazev.DbValue = value.DbValue;
                return;
            }
        }
        /// <summary>
        /// a_dat_od and a_dat_do are passed through unchanged. Nothing here checks how the two
        /// dates relate to each other.
        /// </summary>
        public GDateTime a_dat_od
        {
            get
            {
                return m_oa_dat_od;
            }
            set
            {
                m_oa_dat_od.DbValue = value.DbValue;
                return;
            }
        }
        public GDateTime a_dat_do
        {
            get
            {
                return m_oa_dat_do;
            }
            set
            {
                m_oa_dat_do.DbValue = value.DbValue;
                return;
            }
        }
        public GInt16 a_aktivita
        {
            get
            {
                return m_oa_aktivita;
            }
            set
            {
                m_oa_aktivita.DbValue = value.DbValue;
                return;
            }
        }
        /// <summary>
        /// Last input in binding order. Its holder was created with GString(12).
        /// </summary>
        public GString a_ixs_zmp
        {
            get
            {
                return m_oa_ixs_zmp;
            }
            set
            {
                m_oa_ixs_zmp.DbValue = value.DbValue;
                return;
            }
        }
        /// <summary>
        /// Execute binds this and the next four properties as output parameters, so their values
        /// belong to the most recent call. Each one reads and writes a holder inherited from the
        /// base class, so anything else in the base class that touches GinErrCode sees the same
        /// value.
        /// </summary>
        public GInt32 v_err_code
        {
            get
            {
                return GinErrCode;
            }
            set
            {
                GinErrCode.DbValue = value.DbValue;
                return;
            }
        }
        public GInt32 v_sql_err
        {
            get
            {
                return GinSqlErr;
            }
            set
            {
                GinSqlErr.DbValue = value.DbValue;
                return;
            }
        }
        public GInt32 v_isam_err
        {
            get
            {
                return GinIsamErr;
            }
            set
            {
                GinIsamErr.DbValue = value.DbValue;
                return;
            }
        }
        /// <summary>
        /// Text output held in GinTxtErr. The setter copies into the base holder rather than
        /// replacing it.
        /// </summary>
        public GString v_err_txt
        {
            get
            {
                return GinTxtErr;
            }
            set
            {
                GinTxtErr.DbValue = value.DbValue;
                return;
            }
        }
        /// <summary>
        /// Fifth output, held in GinLokErr, and the last one bound in Execute.
        /// </summary>
        public GString o_lok_err
        {
            get
            {
                return GinLokErr;
            }
            set
            {
                GinLokErr.DbValue = value.DbValue;
                return;
            }
        }
        /// <summary>
        /// Sets the twenty address inputs but leaves a_log_por_cislo and a_com_mode untouched. Any
        /// values set on those two earlier stay, and if they are still null the getters' defaults
        /// apply at Execute. All null checks run before any copy, so one null argument throws
        /// GArgumentNullException naming that parameter and leaves every holder as it was. An
        /// argument that is a non-null holder carrying a null value passes the check and is copied.
        /// </summary>
        public void SetInParams(GInt32 a_adresni_misto, GInt32 a_cast_obce_kod, GString a_cast_obce_nazev, GInt16 a_cislo_domovni, GInt16 a_cislo_orientacni, GString a_cislo_or_pismeno, GInt32 a_obec_kod, GString a_obec_nazev, GInt16 a_okres_kod, GString a_okres_nazev, GInt32 a_posta_kod, GString a_posta_nazev, GInt32 a_staveb_objekt, GInt16 a_typ_cis_dom_kod, GInt32 a_ulice_kod, GString a_ulice_nazev, GDateTime a_dat_od, GDateTime a_dat_do, GInt16 a_aktivita, GString a_ixs_zmp)
        {
            if (a_adresni_misto == null)
            {
                throw new GArgumentNullException("a_adresni_misto");
            }
            if (a_cast_obce_kod == null)
            {
                throw new GArgumentNullException("a_cast_obce_kod");
            }
            if (a_cast_obce_nazev == null)
            {
                throw new GArgumentNullException("a_cast_obce_nazev");
            }
            if (a_cislo_domovni == null)
            {
                throw new GArgumentNullException("a_cislo_domovni");
            }
            if (a_cislo_orientacni == null)
            {
                throw new GArgumentNullException("a_cislo_orientacni");
            }
            if (a_cislo_or_pismeno == null)
            {
                throw new GArgumentNullException("a_cislo_or_pismeno");
            }
            if (a_obec_kod == null)
            {
                throw new GArgumentNullException("a_obec_kod");
            }
            if (a_obec_nazev == null)
            {
                throw new GArgumentNullException("a_obec_nazev");
            }
            if (a_okres_kod == null)
            {
                throw new GArgumentNullException("a_okres_kod");
            }
            if (a_okres_nazev == null)
            {
                throw new GArgumentNullException("a_okres_nazev");
            }
            if (a_posta_kod == null)
            {
                throw new GArgumentNullException("a_posta_kod");
            }
            if (a_posta_nazev == null)
            {
                throw new GArgumentNullException("a_posta_nazev");
            }
            if (a_staveb_objekt == null)
            {
                throw new GArgumentNullException("a_staveb_objekt");
            }
            if (a_typ_cis_dom_kod == null)
            {
                throw new GArgumentNullException("a_typ_cis_dom_kod");
            }
            if (a_ulice_kod == null)
            {
                throw new GArgumentNullException("a_ulice_kod");
            }
            if (a_ulice_nazev == null)
            {
                throw new GArgumentNullException("a_ulice_nazev");
            }
            if (a_dat_od == null)
            {
                throw new GArgumentNullException("a_dat_od");
            }
            if (a_dat_do == null)
            {
                throw new GArgumentNullException("a_dat_do");
            }
            if (a_aktivita == null)
            {
                throw new GArgumentNullException("a_aktivita");
            }
            if (a_ixs_zmp == null)
            {
                throw new GArgumentNullException("a_ixs_zmp");
            }
            // Copying starts only after all twenty checks have passed. The caller's holders are
            // not kept, only their DbValue, so later changes to the arguments do not affect this
            // instance.
            m_oa_adresni_misto.DbValue = a_adresni_misto.DbValue;
            m_oa_cast_obce_kod.DbValue = a_cast_obce_kod.DbValue;
            m_oa_cast_obce_nazev.DbValue = a_cast_obce_nazev.DbValue;
            m_oa_cislo_domovni.DbValue = a_cislo_domovni.DbValue;
            m_oa_cislo_orientacni.DbValue = a_cislo_orientacni.DbValue;
            m_oa_cislo_or_pismeno.DbValue = a_cislo_or_pismeno.DbValue;
            m_oa_obec_kod.DbValue = a_obec_kod.DbValue;
            m_oa_obec_nazev.DbValue = a_obec_nazev.DbValue;
            m_oa_okres_kod.DbValue = a_okres_kod.DbValue;
            m_oa_okres_nazev.DbValue = a_okres_nazev.DbValue;
            m_oa_posta_kod.DbValue = a_posta_kod.DbValue;
            m_oa_posta_nazev.DbValue = a_posta_nazev.DbValue;
            m_oa_staveb_objekt.DbValue = a_staveb_objekt.DbValue;
            m_oa_typ_cis_dom_kod.DbValue = a_typ_cis_dom_kod.DbValue;
            m_oa_ulice_kod.DbValue = a_ulice_kod.DbValue;
            m_oa_ulice_nazev.DbValue = a_ulice_nazev.DbValue;
            m_oa_dat_od.DbValue = a_dat_od.DbValue;
            m_oa_dat_do.DbValue = a_dat_do.DbValue;
            m_oa_aktivita.DbValue = a_aktivita.DbValue;
            m_oa_ixs_zmp.DbValue = a_ixs_zmp.DbValue;
            return;
        }
        /// <summary>
        /// Full overload that also sets the log number and mode, with the same
        /// check-everything-then-copy order over twenty-two arguments. If a_log_por_cislo or
        /// a_com_mode is a non-null holder with a null value, it is copied as null, and the getters
        /// then replace it with the session value or 0 when Execute reads them.
        /// </summary>
        public void SetInParams(GInt32 a_log_por_cislo, GInt16 a_com_mode, GInt32 a_adresni_misto, GInt32 a_cast_obce_kod, GString a_cast_obce_nazev, GInt16 a_cislo_domovni, GInt16 a_cislo_orientacni, GString a_cislo_or_pismeno, GInt32 a_obec_kod, GString a_obec_nazev, GInt16 a_okres_kod, GString a_okres_nazev, GInt32 a_posta_kod, GString a_posta_nazev, GInt32 a_staveb_objekt, GInt16 a_typ_cis_dom_kod, GInt32 a_ulice_kod, GString a_ulice_nazev, GDateTime a_dat_od, GDateTime a_dat_do, GInt16 a_aktivita, GString a_ixs_zmp)
        {
            if (a_log_por_cislo == null)
            {
                throw new GArgumentNullException("a_log_por_cislo");
            }
            if (a_com_mode == null)
            {
                throw new GArgumentNullException("a_com_mode");
            }
            if (a_adresni_misto == null)
            {
                throw new GArgumentNullException("a_adresni_misto");
            }
            if (a_cast_obce_kod == null)
            {
                throw new GArgumentNullException("a_cast_obce_kod");
            }
            if (a_cast_obce_nazev == null)
            {
                throw new GArgumentNullException("a_cast_obce_nazev");
            }
            if (a_cislo_domovni == null)
            {
                throw new GArgumentNullException("a_cislo_domovni");
            }
            if (a_cislo_orientacni == null)
            {
                throw new GArgumentNullException("a_cislo_orientacni");
            }
            if (a_cislo_or_pismeno == null)
            {
                throw new GArgumentNullException("a_cislo_or_pismeno");
            }
            if (a_obec_kod == null)
            {
                throw new GArgumentNullException("a_obec_kod");
            }
            if (a_obec_nazev == null)
            {
                throw new GArgumentNullException("a_obec_nazev");
            }
            if (a_okres_kod == null)
            {
                throw new GArgumentNullException("a_okres_kod");
            }
            if (a_okres_nazev == null)
            {
                throw new GArgumentNullException("a_okres_nazev");
            }
            if (a_posta_kod == null)
            {
                throw new GArgumentNullException("a_posta_kod");
            }
            if (a_posta_nazev == null)
            {
                throw new GArgumentNullException("a_posta_nazev");
            }
            if (a_staveb_objekt == null)
            {
                throw new GArgumentNullException("a_staveb_objekt");
            }
            if (a_typ_cis_dom_kod == null)
            {
                throw new GArgumentNullException("a_typ_cis_dom_kod");
            }
            if (a_ulice_kod == null)
            {
                throw new GArgumentNullException("a_ulice_kod");
            }
            if (a_ulice_nazev == null)
            {
                throw new GArgumentNullException("a_ulice_nazev");
            }
            if (a_dat_od == null)
            {
                throw new GArgumentNullException("a_dat_od");
            }
            if (a_dat_do == null)
            {
                throw new GArgumentNullException("a_dat_do");
            }
            if (a_aktivita == null)
            {
                throw new GArgumentNullException("a_aktivita");
            }
            if (a_ixs_zmp == null)
            {
                throw new GArgumentNullException("a_ixs_zmp");
            }
            // Log number and mode are written first, matching their place first in the argument
            // list of SpDefineInParams.
            m_oa_log_por_cislo.DbValue = a_log_por_cislo.DbValue;
            m_oa_com_mode.DbValue = a_com_mode.DbValue;
            m_oa_adresni_misto.DbValue = a_adresni_misto.DbValue;
            m_oa_cast_obce_kod.DbValue = a_cast_obce_kod.DbValue;
            m_oa_cast_obce_nazev.DbValue = a_cast_obce_nazev.DbValue;
            m_oa_cislo_domovni.DbValue = a_cislo_domovni.DbValue;
            m_oa_cislo_orientacni.DbValue = a_cislo_orientacni.DbValue;
            m_oa_cislo_or_pismeno.DbValue = a_cislo_or_pismeno.DbValue;
            m_oa_obec_kod.DbValue = a_obec_kod.DbValue;
            m_oa_obec_nazev.DbValue = a_obec_nazev.DbValue;
            m_oa_okres_kod.DbValue = a_okres_kod.DbValue;
            m_oa_okres_nazev.DbValue = a_okres_nazev.DbValue;
            m_oa_posta_kod.DbValue = a_posta_kod.DbValue;
            m_oa_posta_nazev.DbValue = a_posta_nazev.DbValue;
            m_oa_staveb_objekt.DbValue = a_staveb_objekt.DbValue;
            m_oa_typ_cis_dom_kod.DbValue = a_typ_cis_dom_kod.DbValue;
            m_oa_ulice_kod.DbValue = a_ulice_kod.DbValue;
            m_oa_ulice_nazev.DbValue = a_ulice_nazev.DbValue;
            m_oa_dat_od.DbValue = a_dat_od.DbValue;
            m_oa_dat_do.DbValue = a_dat_do.DbValue;
            m_oa_aktivita.DbValue = a_aktivita.DbValue;
            m_oa_ixs_zmp.DbValue = a_ixs_zmp.DbValue;
            return;
        }
        /// <summary>
        /// Runs the call in a fixed order: prepare by name, bind inputs, bind outputs, execute,
        /// then CheckSpResult. Inputs must be set before this point. Outputs from a previous call
        /// stay in the base holders until this call binds and runs again.
        /// </summary>
        public void Execute()
        {
            // Uses the owner, package and procedure names set in the constructor. Changing
            // csProcedureName points the same binding code at another procedure.
            SpPrepare(csOwnerName, csPackageName, csProcedureName);
            // The inputs are read through the properties, not the fields, so the two getter
            // defaults are applied here. With no setter called, a_log_por_cislo comes from
            // SessionInfo and a_com_mode is 0. The argument order follows the fields and the
            // 22-argument SetInParams.
            SpDefineInParams(a_log_por_cislo, a_com_mode, a_adresni_misto, a_cast_obce_kod, a_cast_obce_nazev, a_cislo_domovni, a_cislo_orientacni, a_cislo_or_pismeno, a_obec_kod, a_obec_nazev, a_okres_kod, a_okres_nazev, a_posta_kod, a_posta_nazev, a_staveb_objekt, a_typ_cis_dom_kod, a_ulice_kod, a_ulice_nazev, a_dat_od, a_dat_do, a_aktivita, a_ixs_zmp);
            // Binds the five inherited holders whose SourceColumn names were set in the
            // constructor.
            SpDefineOutParams(v_err_code, v_sql_err, v_isam_err, v_err_txt, o_lok_err);
            SpExecute();
            // The base class decides what happens on an error result. Execute itself neither
            // inspects the outputs nor catches anything.
            CheckSpResult();
            return;
        }
        /// <summary>
        /// Marked Obsolete, so calls to it draw a compiler warning. It ignores all three arguments,
        /// including LogPorCislo. To send a specific log number, set a_log_por_cislo or use the
        /// 22-argument SetInParams before calling.
        /// </summary>
        [global::System.Obsolete()]
        public void ExecuteGin(Boolean AutoLog, Boolean AutoEndTrans, Int32 LogPorCislo)
        {
            Execute();
            return;
        }
    }
}
