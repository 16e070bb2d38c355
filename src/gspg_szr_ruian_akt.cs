/*
 * Runs the stored procedure SPG_SZR_RUIAN_AKT, owned by VAS, with eighteen address-related inputs
 * and collects five error and status outputs. A caller builds the object, fills the inputs through
 * the property setters or one of the two SetInParams overloads, then calls Execute. Execute
 * prepares the procedure, binds the inputs in a fixed order, binds the outputs, runs it and hands
 * the result to the base CheckSpResult. Input state lives in the m_oa_ wrapper fields. Output
 * state lives in the base class Gin* members, which the v_ and o_ properties expose.
 */
using Telvovio.General;
using Telvovio.General.ApplicationServer;
using Telvovio.General.GeneratedBy;
using Telvovio.Support.Database;
using System;

namespace Telvovio.SzrRuian.Server
{
    /// <summary>
    /// Aktualizace RÚIAN
    /// </summary>
    [System.Security.SecurityCritical]
    public class gspg_szr_ruian_akt : GSpgLogicGinBase, GSPGenerator470
    {
        #region CSharpSPGuinOraTemplate###recordFields
        /// <summary>
        /// Each backing field holds one input wrapper. The constructor always creates them, so the
        /// getters can test IsNull without a null check of their own.
        /// </summary>
        private GInt32 m_oa_log_por_cislo;
        private GInt16 m_oa_com_mode;
        private GInt32 m_oa_adresni_misto;
        private GInt32 m_oa_cast_obce_kod;
        private GString m_oa_cast_obce_nazev;
        private GInt16 m_oa_cislo_domovni;
        private GInt16 m_oa_cislo_orientacni;
        /// <summary>
        /// This field is created with a size argument of 1, unlike the other text fields, which get
        /// 48 or 32.
        /// </summary>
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
        #endregion CSharpSPGuinOraTemplate###recordFields
        #region Public Methods
        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="db">pripojeni na database GDatabase</param>
        public gspg_szr_ruian_akt(GDatabase db) : base(db)
        {   // constructor
            #region CSharpSPGuinOraTemplate###paramInit
            // init of fields
            m_oa_log_por_cislo = new GInt32() { SourceColumn = "a_log_por_cislo" };
            // Each SourceColumn string matches the name of the public property that exposes the
            // field, so every wrapper carries the name of the parameter it feeds.
            m_oa_com_mode = new GInt16() { SourceColumn = "a_com_mode" };
            m_oa_adresni_misto = new GInt32() { SourceColumn = "a_adresni_misto" };
            m_oa_cast_obce_kod = new GInt32() { SourceColumn = "a_cast_obce_kod" };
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

            // Execute passes OwnerName, PackageName and ProcedureName to SpPrepare. These lines
            // give the owner VAS, an empty package and the procedure name SPG_SZR_RUIAN_AKT.
            csOwnerName = "VAS";
            csPackageName = "";
            csProcedureName = "SPG_SZR_RUIAN_AKT";
            #endregion CSharpSPGuinOraTemplate###paramInit
        }

        /// <summary>
        /// konstruktor
        /// </summary>
        public gspg_szr_ruian_akt() : this(null)
        {   // constructor
        }
        /// <summary>
        /// Číslo logu
        /// </summary>
        public GInt32 a_log_por_cislo
        {
            // The default is applied lazily, and the field itself is changed. If nothing was set,
            // the first read copies SessionInfo.LogPorCislo into the wrapper, and later reads
            // return that same value. Execute reads this property when it builds the input array,
            // so an unset log number is filled at that point from the current session.
            get
            {
                if (m_oa_log_por_cislo.IsNull)
                    m_oa_log_por_cislo.DbValue = this.SessionInfo.LogPorCislo.DbValue;

                return m_oa_log_por_cislo;
            }
            // The setter replaces the wrapper object rather than copying its value. A later
            // SetInParams call then writes into the caller's instance. A null value here would
            // make the getter fail on IsNull, so a wrapper must always be supplied.
            set { m_oa_log_por_cislo = value; }
        }
        /// <summary>
        /// 0 - jen DB, 1 - CS
        /// </summary>
        public GInt16 a_com_mode
        {
            get
            {
                // When no mode was given, the getter stores 0 in the field. By the summary above,
                // 0 means database only and 1 means CS. Execute therefore always binds a concrete
                // mode.
                if (m_oa_com_mode.IsNull)
                    m_oa_com_mode.DbValue = 0;

                return m_oa_com_mode;
            }
            set { m_oa_com_mode = value; }
        }
        /// <summary>
        /// The remaining input properties apply no default. Whatever the wrapper holds when Execute
        /// runs, a null value included, is what gets bound.
        /// </summary>
        public GInt32 a_adresni_misto
        {
            get { return m_oa_adresni_misto; }
            set { m_oa_adresni_misto = value; }
        }
        public GInt32 a_cast_obce_kod
        {
            get { return m_oa_cast_obce_kod; }
            set { m_oa_cast_obce_kod = value; }
        }
        public GString a_cast_obce_nazev
        {
            get { return m_oa_cast_obce_nazev; }
            set { m_oa_cast_obce_nazev = value; }
        }
        public GInt16 a_cislo_domovni
        {
            get { return m_oa_cislo_domovni; }
            set { m_oa_cislo_domovni = value; }
        }
        public GInt16 a_cislo_orientacni
        {
            get { return m_oa_cislo_orientacni; }
            set { m_oa_cislo_orientacni = value; }
        }
        public GString a_cislo_or_pismeno
        {
            get { return m_oa_cislo_or_pismeno; }
            set { m_oa_cislo_or_pismeno = value; }
        }
        public GInt32 a_obec_kod
        {
            get { return m_oa_obec_kod; }
            set { m_oa_obec_kod = value; }
        }
        public GString a_obec_nazev
        {
            get { return m_oa_obec_nazev; }
            set { m_oa_obec_nazev = value; }
        }
        public GInt16 a_okres_kod
        {
            get { return m_oa_okres_kod; }
            set { m_oa_okres_kod = value; }
        }
        public GString a_okres_nazev
        {
            get { return m_oa_okres_nazev; }
            set { m_oa_okres_nazev = value; }
        }
        public GInt32 a_posta_kod
        {
            get { return m_oa_posta_kod; }
            set { m_oa_posta_kod = value; }
        }
        public GString a_posta_nazev
        {
            get { return m_oa_posta_nazev; }
            set { m_oa_posta_nazev = value; }
        }
        public GInt32 a_staveb_objekt
        {
            get { return m_oa_staveb_objekt; }
            set { m_oa_staveb_objekt = value; }
        }
        public GInt16 a_typ_cis_dom_kod
        {
            get { return m_oa_typ_cis_dom_kod; }
            set { m_oa_typ_cis_dom_kod = value; }
        }
        public GInt32 a_ulice_kod
        {
            get { return m_oa_ulice_kod; }
            set { m_oa_ulice_kod = value; }
        }
        public GString a_ulice_nazev
        {
            get { return m_oa_ulice_nazev; }
            set { m_oa_ulice_nazev = value; }
        }
        /// <summary>
        /// Chybový kód (v_err_code).
        /// </summary>
        public GInt32 v_err_code
        {
            // The error properties read and write base class members. They are bound as outputs in
            // Execute and are meant to be read after it returns.
            get { return GinErrCode; }
            set { GinErrCode = value; }
        }
        /// <summary>
        /// Chybový kód databáze (sqlcode)
        /// </summary>
        public GInt32 v_sql_err
        {
            // This is the database sqlcode from the call, held in the base member GinSqlErr.
            get { return GinSqlErr; }
            set { GinSqlErr = value; }
        }
        /// <summary>
        /// Chybový kód ISAMU (iserrno).
        /// </summary>
        public GInt32 v_isam_err
        {
            // This is the ISAM error number, held in the base member GinIsamErr.
            get { return GinIsamErr; }
            set { GinIsamErr = value; }
        }
        /// <summary>
        /// Chybový text (v_err_txt).
        /// </summary>
        public GString v_err_txt
        {
            // This is the error text, held in the base member GinTxtErr. It is bound fourth among
            // the outputs.
            get { return GinTxtErr; }
            set { GinTxtErr = value; }
        }
        /// <summary>
        /// Identifikátor zámku v loku (dbms_lock.allocate_unique(ln_ora_zcislo ,ls_ora_lokid)).
        /// </summary>
        public GString o_lok_err
        {
            // This is the lock identifier output, held in GinLokErr. It is bound last among the
            // outputs.
            get { return GinLokErr; }
            set { GinLokErr = value; }
        }
        #region CSharpSPGuinOraTemplate###Record_InParAinitM1
        /// <summary>
        /// Spusteni procesu pro vstupni parametry (bez prvniho parametru).
        /// </summary>
        public void SetInParams(GInt32 a_adresni_misto, GInt32 a_cast_obce_kod, GString a_cast_obce_nazev, GInt16 a_cislo_domovni, GInt16 a_cislo_orientacni, GString a_cislo_or_pismeno, GInt32 a_obec_kod, GString a_obec_nazev, GInt16 a_okres_kod, GString a_okres_nazev, GInt32 a_posta_kod, GString a_posta_nazev, GInt32 a_staveb_objekt, GInt16 a_typ_cis_dom_kod, GInt32 a_ulice_kod, GString a_ulice_nazev)
        {
            // Every argument is checked before any copying starts. A null argument therefore
            // throws GArgumentNullException and leaves all the fields as they were.
            if (a_adresni_misto == null) throw new GArgumentNullException("a_adresni_misto");
            if (a_cast_obce_kod == null) throw new GArgumentNullException("a_cast_obce_kod");
            if (a_cast_obce_nazev == null) throw new GArgumentNullException("a_cast_obce_nazev");
            if (a_cislo_domovni == null) throw new GArgumentNullException("a_cislo_domovni");
            if (a_cislo_orientacni == null) throw new GArgumentNullException("a_cislo_orientacni");
            if (a_cislo_or_pismeno == null) throw new GArgumentNullException("a_cislo_or_pismeno");
            if (a_obec_kod == null) throw new GArgumentNullException("a_obec_kod");
            if (a_obec_nazev == null) throw new GArgumentNullException("a_obec_nazev");
            if (a_okres_kod == null) throw new GArgumentNullException("a_okres_kod");
            if (a_okres_nazev == null) throw new GArgumentNullException("a_okres_nazev");
            if (a_posta_kod == null) throw new GArgumentNullException("a_posta_kod");
            if (a_posta_nazev == null) throw new GArgumentNullException("a_posta_nazev");
            if (a_staveb_objekt == null) throw new GArgumentNullException("a_staveb_objekt");
            if (a_typ_cis_dom_kod == null) throw new GArgumentNullException("a_typ_cis_dom_kod");
            if (a_ulice_kod == null) throw new GArgumentNullException("a_ulice_kod");
            if (a_ulice_nazev == null) throw new GArgumentNullException("a_ulice_nazev");
            // Only DbValue is copied, so each field keeps its own wrapper and SourceColumn. This
            // overload does not touch the log number or the com mode, so the getter defaults still
            // apply unless those were set elsewhere.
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
        }
        #endregion CSharpSPGuinOraTemplate###Record_InParAinitM1

        #region CSharpSPGuinOraTemplate###Record_InParAinitM2
        /// <summary>
        /// Spusteni procesu pro vstupni parametry.
        /// </summary>
		public void SetInParams(GInt32 a_log_por_cislo, GInt16 a_com_mode, GInt32 a_adresni_misto, GInt32 a_cast_obce_kod, GString a_cast_obce_nazev, GInt16 a_cislo_domovni, GInt16 a_cislo_orientacni, GString a_cislo_or_pismeno, GInt32 a_obec_kod, GString a_obec_nazev, GInt16 a_okres_kod, GString a_okres_nazev, GInt32 a_posta_kod, GString a_posta_nazev, GInt32 a_staveb_objekt, GInt16 a_typ_cis_dom_kod, GInt32 a_ulice_kod, GString a_ulice_nazev)
		{
			// The checks catch only a null wrapper reference. A wrapper that holds a null value
			// passes, and its null is copied in. For the log number and the com mode, the getter
			// defaults then still fill in the session log number or 0 at Execute time.
			if (a_log_por_cislo == null) throw new GArgumentNullException("a_log_por_cislo");
			if (a_com_mode == null) throw new GArgumentNullException("a_com_mode");
			if (a_adresni_misto == null) throw new GArgumentNullException("a_adresni_misto");
			if (a_cast_obce_kod == null) throw new GArgumentNullException("a_cast_obce_kod");
			if (a_cast_obce_nazev == null) throw new GArgumentNullException("a_cast_obce_nazev");
			if (a_cislo_domovni == null) throw new GArgumentNullException("a_cislo_domovni");
			if (a_cislo_orientacni == null) throw new GArgumentNullException("a_cislo_orientacni");
			if (a_cislo_or_pismeno == null) throw new GArgumentNullException("a_cislo_or_pismeno");
			if (a_obec_kod == null) throw new GArgumentNullException("a_obec_kod");
			if (a_obec_nazev == null) throw new GArgumentNullException("a_obec_nazev");
			if (a_okres_kod == null) throw new GArgumentNullException("a_okres_kod");
			if (a_okres_nazev == null) throw new GArgumentNullException("a_okres_nazev");
			if (a_posta_kod == null) throw new GArgumentNullException("a_posta_kod");
			if (a_posta_nazev == null) throw new GArgumentNullException("a_posta_nazev");
			if (a_staveb_objekt == null) throw new GArgumentNullException("a_staveb_objekt");
			if (a_typ_cis_dom_kod == null) throw new GArgumentNullException("a_typ_cis_dom_kod");
			if (a_ulice_kod == null) throw new GArgumentNullException("a_ulice_kod");
			if (a_ulice_nazev == null) throw new GArgumentNullException("a_ulice_nazev");
			// Unlike the first overload, this one overwrites the log number and the com mode as
			// well. A value set earlier through the properties is replaced.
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
		}
        #endregion CSharpSPGuinOraTemplate###Record_InParAinitM2
        /// <summary>
        /// Spusteni procesu.
        /// </summary>
        public void Execute()
        {
            // Prepare must come before the parameter definitions, which attach to the procedure
            // prepared here.
            this.SpPrepare(this.OwnerName, this.PackageName, this.ProcedureName);
            #region CSharpSPGuinOraTemplate###ParDefine
            // The array is built from the properties, not the fields, so the log number and mode
            // defaults are resolved at this point. The order is the order in which the inputs are
            // bound. It starts with the log number and mode, then runs through the address fields.
            this.SpDefineInParams(new IGDbType[] {
                 a_log_por_cislo, a_com_mode, a_adresni_misto, a_cast_obce_kod, a_cast_obce_nazev, 
                 a_cislo_domovni, a_cislo_orientacni, a_cislo_or_pismeno, a_obec_kod, a_obec_nazev, 
                 a_okres_kod, a_okres_nazev, a_posta_kod, a_posta_nazev, a_staveb_objekt, 
                 a_typ_cis_dom_kod, a_ulice_kod, a_ulice_nazev});

            // The outputs are bound as the base class wrappers themselves, in the order error
            // code, sqlcode, ISAM error, error text, lock identifier. Whatever the procedure
            // returns is read back through the v_ and o_ properties.
            this.SpDefineOutParams(new IGDbType[] {
                 v_err_code, v_sql_err, v_isam_err, v_err_txt, o_lok_err});
            #endregion CSharpSPGuinOraTemplate###ParDefine

            // The call runs only after both parameter lists are defined.
            this.SpExecute();
            // The outcome goes to the base CheckSpResult right after the call, before Execute
            // returns to the caller.
            this.CheckSpResult();

        }
        /// <summary>
        /// used for all old gin interfaces
        /// </summary>
        [Obsolete]
        public void ExecuteGin(bool AutoLog, bool AutoEndTrans, int LogPorCislo)
        {
            this.Execute();
        }
        #endregion Public Methods
    }
}
