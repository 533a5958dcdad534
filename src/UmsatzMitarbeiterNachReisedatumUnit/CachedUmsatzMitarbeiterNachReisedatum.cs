/*
 * Implements ICachedReport for the UmsatzMitarbeiterNachReisedatum report with fixed settings:
 * caching on, no shared database logon information, the default timeout from CachedReportConstants
 * and no customized cache key. CreateReport builds a new report on each call and gives it this
 * component's Site. The static constructor first forces the unit type's static initialization.
 */
using Borland.Delphi;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace UmsatzMitarbeiterNachReisedatumUnit
{
    [TUnitName("UmsatzMitarbeiterNachReisedatumUnit")]
    public partial class CachedUmsatzMitarbeiterNachReisedatum : Component, ICachedReport
    {
        public CachedUmsatzMitarbeiterNachReisedatum()
        {
        }

        /// <summary>
        /// The getter always yields true, and the empty setter drops assignments.
        /// </summary>
        public virtual bool IsCacheable
        {
            get
            {
                bool result = true;
                return result;
            }
            set
            {
            }
        }

        public virtual bool ShareDBLogonInfo
        {
            get
            {
                bool result = false;
                return result;
            }
            set
            {
            }
        }

        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                TimeSpan result = CachedReportConstants.DEFAULT_TIMEOUT;
                return result;
            }
            set
            {
            }
        }
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Each call returns a separate report instance that carries this component's Site.
            CrystalDecisions.CrystalReports.Engine.ReportDocument result = new UmsatzMitarbeiterNachReisedatum
            {
                Site = Site
            };
            return result;
        }

        /// <summary>
        /// Yields null whatever the request contains.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string result;
            string text = null;
            result = text;
            return result;
        }

        static CachedUmsatzMitarbeiterNachReisedatum()
        {
            // Guarantees the UmsatzMitarbeiterNachReisedatumUnit unit type's static constructor
            // has completed before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(UmsatzMitarbeiterNachReisedatumUnit.Units.UmsatzMitarbeiterNachReisedatumUnit).TypeHandle);
        }
    }
}
