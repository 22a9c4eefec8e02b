/*
 * Builds the provider list for the daily huddle report and rolls each provider's figures up into
 * dentist, hygienist and practice totals. The constructor reads the provider records and two
 * comma-separated ID settings. LoadAndCalculateData then filters the records into
 * m_providerCollection using the report options, builds the production and collections data, has
 * each ProviderData calculate itself, and finally sums the unfilled hours. AddProductionAmount,
 * AddAppointment and AddGoal route data by provider ID into that collection, and CalculateGoals
 * sums the goal amounts. ProviderIsDentist decides which bucket each provider's figures land in.
 */
using System;
using System.Windows.Forms;
using Rallato.ReportBase.Reporting;
using CrystalDecisions.Shared;
using Rallato.Shared.DataAccess.ListMod;
using Rallato.ReportBase.Reporting;

using System.Data.SqlClient;
using Rallato.Shared.Nondb;
using Rallato.PORep;
using Rallato.PORep.Patient;
using Rallato.PORep.Production;
using Rallato.ReportBase;
using Rallato.ReportBase.Preview;
using crPrint;
using Persist;
using Rallato.PORep.Practice;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;

using System.Drawing.Imaging;
using Customizer;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Drawing.Printing;
using Rallato.Customizer;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Rallato.POAssist;

namespace RptDailyHuddle
{
    /// <summary>
    /// Holds the state for one report run: the filtered provider collection and running totals that
    /// are only ever added to after the constructor zeroes them, so one instance serves one load.
    /// </summary>
    public class AllProviders
    {
        /// <summary>
        /// Null until LoadAndCalculateData builds it; it is exposed through the ProductionData
        /// property.
        /// </summary>
        private ProductionData m_prodData;
        /// <summary>
        /// Set by LoadAndCalculateData, which passes this instance to its constructor after
        /// FilterProviders has filled m_providerCollection.
        /// </summary>
        public CollectionsData m_collectionsData { get; private set; }

        //private array containing dentist and hygienist Prov_ID-s
        private Rallato.Persist.EntityCollection m_providers;

        //array containing dentists ids
        private string[] m_dentists;
        //array containing hygienist ids
        private string[] m_hygienists;

        //holding broken app. values
        public int prevDayBrokenAppointments { get; set; }
        public int todayBrokenAppointments { get; set; }
        public int MTD_BrokenAppointments { get; set; }
        public int scheduledBrokenAppointments { get; set; }
        //holding total broken appointments displayed on the report
        public int totalBrokenAppointments { get; set; }

        //total hours not filled with dentists
        public decimal prevDayDentistUnfilledHours { get; private set; }
        public decimal todayDentistUnfilledHours { get; private set; }
        public decimal MTD_DentistUnfilledHours { get; private set; }
        public decimal scheduledDentistUnfilledHours { get; private set; }
        /// <summary>
        /// Set only by FillProviderHours, as the sum of totalProviderUnfilledHours over providers
        /// classed as dentists.
        /// </summary>
        public decimal totalDentistUnfilledHours { get; private set; } //displayed on report
        //total hours not filled with hygienists
        public decimal prevDayHygienistUnfilledHours { get; private set; }
        public decimal todayHygienistUnfilledHours { get; private set; }
        public decimal MTD_HygienistUnfilledHours { get; private set; }
        public decimal scheduledHygienistUnfilledHours { get; private set; }
        /// <summary>
        /// Set only by FillProviderHours, summed over every provider not classed as a dentist.
        /// </summary>
        public decimal totalHygienistUnfilledHours { get; private set; } //displayed on report

        //total goals amounts
        public decimal totalDentistGoalsAmount { get; private set; }
        public decimal totalHygienistGoalsAmount { get; private set; }
        /// <summary>
        /// Sum of every provider's GoalRecAmount in CalculateGoals, so it equals the dentist total
        /// plus the hygienist total.
        /// </summary>
        public decimal totalPracticeGoalsAmount { get; private set; }

        //data for each provider
        public ProviderDataCollection m_providerCollection { get; private set; }

        /// <summary>
        /// Taken from the DatabaseData's m_filterOptions in the constructor; FilterProviders reads
        /// its All flags and per-type selection checks.
        /// </summary>
        HuddleOptions m_databaseFilterOptions;

        DatabaseData m_databaseData;

        public AllProviders(DatabaseData databaseData)
        {
            m_databaseData = databaseData;

            m_databaseFilterOptions = m_databaseData.m_filterOptions;

            //load all providers, but exclusive data -
            //can filter it out to certain dentists (HuddleOptions)
            m_providers = ProviderRecord.LoadByType((short)EProviderType.Dentist);
            m_providers.Append(ProviderRecord.LoadByType((short)EProviderType.Hygienist));

            //load the report provider breakdown
            string providerDentistNames = Rallato.Shared.Nondb.RegFuncs.GetInfString("REPORT", "AssignDentist", "");
            // Like the dentist setting read just above, this is a comma-separated list of provider
            // IDs read from the REPORT section.
            string providerHygienestNames = Rallato.Shared.Nondb.RegFuncs.GetInfString("REPORT", "AssignHygienest", "");

            // Split does no trimming, so "3, 4" gives "3" and " 4", and " 4" never matches ID "4"
            // in the exact comparisons made later.
            m_dentists = providerDentistNames.Split(',');
            m_hygienists = providerHygienestNames.Split(',');

            // Starts empty; only FilterProviders adds to it.
            m_providerCollection = new ProviderDataCollection();

            //initialize the variables
            prevDayBrokenAppointments = 0;
            todayBrokenAppointments = 0;
            MTD_BrokenAppointments = 0;
            scheduledBrokenAppointments = 0;
            totalBrokenAppointments = 0;

            prevDayDentistUnfilledHours = 0;
            todayDentistUnfilledHours = 0;
            MTD_DentistUnfilledHours = 0;
            scheduledDentistUnfilledHours = 0;
            totalDentistUnfilledHours = 0;

            prevDayHygienistUnfilledHours = 0;
            todayHygienistUnfilledHours = 0;
            MTD_HygienistUnfilledHours = 0;
            scheduledHygienistUnfilledHours = 0;
            totalHygienistUnfilledHours = 0;

            totalDentistGoalsAmount = 0;
            totalHygienistGoalsAmount = 0;
            totalPracticeGoalsAmount = 0;
        }

        /// <summary>
        /// Linear scan using String.Compare, which is case-sensitive; returns true when provId
        /// matches any provider kept by FilterProviders, and always returns false before
        /// LoadAndCalculateData has run.
        /// </summary>
        public bool ProviderIsSelected(string provId)
        {
            bool result = false;

            foreach (ProviderData pd in m_providerCollection)
            {
                if (String.Compare(provId, pd.ProviderId) == 0)
                    result = true;
            }

            return result;
        }


        //fill in unfilledHours provider bottom section
        public void FillProviderHours()
        {
            // Adds onto the current totals rather than resetting them, so a second call would
            // count every provider twice.
            foreach (ProviderData pd in m_providerCollection)
            {
                //dentists
                if (pd.ProviderIsDentist == true)
                {
                    prevDayDentistUnfilledHours += pd.prevDayProviderUnfilledHours;
                    todayDentistUnfilledHours += pd.todayProviderUnfilledHours;
                    MTD_DentistUnfilledHours += pd.MTD_providerUnfilledHours;
                    scheduledDentistUnfilledHours += pd.scheduledProviderUnfilledHours;
                    totalDentistUnfilledHours += pd.totalProviderUnfilledHours;
                }                    
                else
                {
                    // Every provider whose ProviderIsDentist flag is false lands here, whatever
                    // its record type.
                    prevDayHygienistUnfilledHours += pd.prevDayProviderUnfilledHours;
                    todayHygienistUnfilledHours += pd.todayProviderUnfilledHours;
                    MTD_HygienistUnfilledHours += pd.MTD_providerUnfilledHours;
                    scheduledHygienistUnfilledHours += pd.scheduledProviderUnfilledHours;
                    totalHygienistUnfilledHours += pd.totalProviderUnfilledHours;
                }
            }
        }

        /// <summary>
        /// Run once per instance: FilterProviders appends to m_providerCollection, so a second call
        /// would add every kept provider again and inflate the sums.
        /// </summary>
        public void LoadAndCalculateData()
        {
            //filter them according to db filter options
            FilterProviders();
                      
            // Built only after filtering and before the per-provider calculation.
            m_prodData = new ProductionData(m_databaseData);
            //load the collection data up
            m_collectionsData = new CollectionsData(m_databaseData, this);
            CalculateAllProviderData();
            //after all the provider data is calculated & available - 
            //attach the hours to the summary sections
            //the entire list is needed and had to be completed 1st
            FillProviderHours();
        }

        public ProductionData ProductionData { get { return m_prodData; } }

        private void CalculateAllProviderData()
        {
            foreach (ProviderData pd in m_providerCollection)
            {
                // Each ProviderData computes its own figures; this class's totals are summed from
                // them afterwards.
                pd.CalculateProviderData();
            }
        }

        private void FilterProviders()
        {
            bool isDentist = false;

            // The full rosters that an All flag stands for, filled afresh from this load's providers.
            m_databaseFilterOptions.AllDentistIDs.Clear();
            m_databaseFilterOptions.AllHygienistIDs.Clear();
            foreach (ProviderRecord pr in m_providers)
            {
                if (ProviderIsDentist(pr.ProviderId))
                    m_databaseFilterOptions.AllDentistIDs.Add(pr.ProviderId);
                else
                    m_databaseFilterOptions.AllHygienistIDs.Add(pr.ProviderId);
            }

            // With both All flags set, every loaded record is kept. Otherwise each record is
            // checked against the selection for its own type, so a dentist must still pass
            // IsDentistSelected even when AllDentists alone is set.
            if (m_databaseFilterOptions.AllDentists && m_databaseFilterOptions.AllHygienists)
            {
                foreach (ProviderRecord pr in m_providers)
                {
                    // Classification happens once per record here and is stored in ProviderData,
                    // where it later decides the dentist or hygienist totals.
                    isDentist = ProviderIsDentist(pr.ProviderId);
                    m_providerCollection.Add(new ProviderData(m_databaseData, pr, isDentist));
                }                
            }
            else
            {
                foreach (ProviderRecord pr in m_providers)
                {
                    isDentist = ProviderIsDentist(pr.ProviderId);

                    if (isDentist)
                    {
                        if (m_databaseFilterOptions.IsDentistSelected(pr.ProviderId))
                        {
                            m_providerCollection.Add(new ProviderData(m_databaseData, pr, isDentist));
                        }
                    }
                    else
                    {
                        if (m_databaseFilterOptions.IsHygienistSelected(pr.ProviderId))
                        {
                            m_providerCollection.Add(new ProviderData(m_databaseData, pr, isDentist));
                        }//if(m_databaseFilterOptions.IsHygienistSelected
                    }//if(isDentist)
                }//foreach
            }//if(m_databaseFilterOptions)
        }//method
        
        /// <summary>
        /// Find out if a provider is a dentist by Id
        /// </summary>
        public bool ProviderIsDentist(string providerId)
        {
            // Example: with AssignDentist "3,5" and AssignHygienest "8", ID 5 is a dentist from
            // the list, and ID 8 is not, even if its record type is Dentist. ID 9, in neither
            // list, is a dentist only if its loaded record has type Dentist. An ID in both lists
            // counts as a dentist because the dentist list is checked first.
            bool result = false;
            
            //case of a newly added one that is not in the list - need to run this twice ...
            foreach (string dentistId in m_dentists)
            {
                if (String.Compare(dentistId, providerId) == 0)
                    result = true;
            }

            if (!result)
            {
                // The record's own type is consulted only for IDs absent from both setting lists,
                // and the loop stops at the first dentist match.
                if (!ProviderIsHygienists(providerId))
                {
                    //case of a newly added one that is not in the list - need to run this twice ...
                    for (int x = 0; x < m_providers.Count && result == false; x++)
                    {
                        ProviderRecord pr = m_providers[x] as ProviderRecord;

                        if (String.Compare(pr.ProviderId, providerId) == 0)
                            if (pr.ProviderType == EProviderType.Dentist)
                                result = true;
                    }
                }
            }
            return result;
        }

        private bool ProviderIsHygienists(string provID)
        {
            // Exact, case-sensitive match against the AssignHygienest entries; only
            // ProviderIsDentist calls this.
            bool result = false;

            foreach (string hygienistId in m_hygienists)
            {
                if (String.Compare(hygienistId, provID) == 0)
                    result = true;
            }

            return result;
        }

        //add a certain provider's new production amount
        public void AddProductionAmount(string providerId, DateTime recordDate, decimal amount)
        {
            try
            {
                // The collection is indexed by provider ID. If the lookup or the call throws, the
                // amount is dropped with only a console line, and the report carries on.
                m_providerCollection[providerId].AddProductionAmount(recordDate, amount);
            }
            catch
            {
                Console.WriteLine("error in AddProductionAmount");
            }
        }

        public void AddAppointment(string providerId, ApptRecord apptRecord, int newPatientID)
        {
            try
            {
                // Same pattern as AddProductionAmount: newPatientID is passed through unchanged,
                // and any exception is swallowed after a console line.
                m_providerCollection[providerId].AddAppointment(apptRecord, newPatientID);
            }
            catch
            {
                Console.WriteLine("error in AddAppointment");
            }
        }

        //add a certain provider's Goal
        public void AddGoal(string providerId, GoalsRecord goalRec)
        {
            try
            {
                // Assigning replaces any goal set before, so only the last goal given for a
                // provider counts.
                m_providerCollection[providerId].GoalRec = goalRec;
            }
            catch
            {
                Console.WriteLine("error in AddGoal");
            }
        }

        /// <summary>
        /// Example: dentists with goal amounts 5000 and 3000 and one hygienist with 2000 give 8000,
        /// 2000 and a practice total of 10000. Like FillProviderHours, this adds onto the existing
        /// totals, so call it once, after every AddGoal.
        /// </summary>
        public void CalculateGoals()
        {
            foreach (ProviderData pd in m_providerCollection)
            {
                //calculate the goals section
                if (pd.ProviderIsDentist)
                {
                    totalDentistGoalsAmount += pd.GoalRecAmount;
                }
                else
                {
                    totalHygienistGoalsAmount += pd.GoalRecAmount;
                }

                totalPracticeGoalsAmount += pd.GoalRecAmount;
            }
        }
    }
}
