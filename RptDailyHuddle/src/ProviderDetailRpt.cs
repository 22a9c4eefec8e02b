/*
 * Wraps the embedded Crystal Reports layout that prints the provider-detail tables.
 * ProviderDetailRpt is the typed report class: it names the embedded .rpt resource and exposes
 * each layout section by its position in the report definition. CachedProviderDetailRpt is a
 * component implementing ICachedReport that hands out new ProviderDetailRpt instances with fixed
 * cache settings.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace RptDailyHuddle
{
    /// <summary>
    /// The resource properties ignore assignments, so the resource names cannot be changed at run
    /// time. FullResourceName must match the namespace-qualified name of the embedded .rpt file for
    /// the layout to be found.
    /// </summary>
    public class ProviderDetailRpt : ReportClass
    {
		public ProviderDetailRpt()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "ProviderDetailRpt.rpt";
			}
			set
			{
				// do nothing
			}
		}
	
		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
				// do nothing
			}
		}
	
		public override string FullResourceName
		{
            get { return "RptDailyHuddle.ProviderDetailRpt.rpt"; }
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Each section property returns ReportDefinition.Sections at a fixed index from 0 to 16.
		/// The property names therefore only hold while the layout's sections stay in this order;
		/// adding or moving a section in the .rpt shifts which section each property returns. The
		/// attributes hide these properties from the property grid and keep the designer from
		/// serializing them.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection5
		{
			get
			{
				return this.ReportDefinition.Sections[2]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection8
		{
			get
			{
				return this.ReportDefinition.Sections[3]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return this.ReportDefinition.Sections[4]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection3
		{
			get
			{
				return this.ReportDefinition.Sections[5]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection4
		{
			get
			{
				return this.ReportDefinition.Sections[6]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection6
		{
			get
			{
				return this.ReportDefinition.Sections[7]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get
			{
				return this.ReportDefinition.Sections[8]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection7
		{
			get
			{
				return this.ReportDefinition.Sections[9]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[10]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection2
		{
			get
			{
				return this.ReportDefinition.Sections[11]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2
		{
			get
			{
				return this.ReportDefinition.Sections[12]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
				return this.ReportDefinition.Sections[13]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection3
		{
			get
			{
				return this.ReportDefinition.Sections[14]; 
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[15]; 
			}
		}

        /// <summary>
        /// Index 16 is the last one, so the layout needs at least 17 sections for every property to
        /// resolve.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[16];
            }
        }

    }

    /// <summary>
    /// A design-time component through which a cache-aware host obtains this report. Every setter
    /// ignores assignments, so the cache settings below are constant.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions),"report.bmp")]
    public class CachedProviderDetailRpt : Component, ICachedReport
	{

		public CachedProviderDetailRpt()
		{
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
				// do nothing
			}
		
		}

        /// <summary>
        /// False means each created report keeps its own database logon information instead of
        /// sharing it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				// do nothing
			}
		
		}

        /// <summary>
        /// Uses the default timeout constant from the Crystal Reports library.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// do nothing
			}
		
		}

		/// <summary>
		/// Each call builds a new report and copies this component's Site to it, so the report is
		/// sited in the same container as the component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ProviderDetailRpt rpt = new ProviderDetailRpt();
            
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Always returns null, so no key is derived from the request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key=null;
			
            return key;
		}
    }	
}
