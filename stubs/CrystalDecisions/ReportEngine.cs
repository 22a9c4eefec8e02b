/*
 * Stand-in for the Crystal Reports engine (CrystalDecisions.*), a report renderer that cannot be
 * had here. A report holds the data set it is given; its layout (the embedded .rpt) is not read,
 * and CrystalReportViewer shows the report's tables as plain lists of rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument : Component
	{
		private readonly ReportDefinition m_definition = new ReportDefinition();

		/// <summary>The data set bound by SetDataSource; null before.</summary>
		public DataSet DataSource { get; private set; }

		public void SetDataSource(DataSet dataSet)
		{
			DataSource = dataSet;
		}

		public ReportDefinition ReportDefinition
		{
			get { return m_definition; }
		}
	}

	/// <summary>Base of a typed report class; it names the embedded layout the report was designed as.</summary>
	public class ReportClass : ReportDocument
	{
		public virtual string ResourceName { get; set; }
		public virtual bool NewGenerator { get; set; }
		public virtual string FullResourceName { get; set; }
	}

	public class ReportDefinition
	{
		private readonly Sections m_sections = new Sections();

		public Sections Sections
		{
			get { return m_sections; }
		}
	}

	/// <summary>The layout's sections by position; without a layout each position is an empty section.</summary>
	public class Sections
	{
		private readonly Dictionary<int, Section> m_sections = new Dictionary<int, Section>();

		public Section this[int index]
		{
			get
			{
				Section s;
				if (!m_sections.TryGetValue(index, out s))
					m_sections[index] = s = new Section();
				return s;
			}
		}
	}

	public class Section
	{
	}
}

namespace CrystalDecisions.Shared
{
	public class ExportOptions
	{
	}

	public class RequestContext
	{
	}
}

namespace CrystalDecisions.ReportSource
{
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;

	/// <summary>A component that hands out report instances for a report cache.</summary>
	public interface ICachedReport
	{
		bool IsCacheable { get; set; }
		bool ShareDBLogonInfo { get; set; }
		TimeSpan CacheTimeOut { get; set; }
		ReportDocument CreateReport();
		string GetCustomizedCacheKey(RequestContext request);
	}

	public static class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(2);
	}
}
