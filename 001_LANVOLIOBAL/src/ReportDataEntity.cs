using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
using System;
namespace LANVOLIO.BAL
{
    /// <summary>
    /// Purpose: Business logic code for collecting report data.
    /// </summary>
    public class ReportDataEntity : BaseEntity
    {
        /// <summary>
        /// An empty or null search text returns an empty list without calling the database.
        /// </summary>
        public List<rptCustomerOrderHistoryReportDetail_Result> GetCustomerOrderHistoryReportDetail(string searchText, string orderBy, string orderType, string locationIDs)
        {
            List<rptCustomerOrderHistoryReportDetail_Result> objOrderHistoryReportDetailBindMode = new List<rptCustomerOrderHistoryReportDetail_Result>();
            if (string.IsNullOrEmpty(searchText))
            {
                return objOrderHistoryReportDetailBindMode;
            }
            return objOrderHistoryReportDetailBindMode = db.rptCustomerOrderHistoryReportDetail(searchText, orderBy, orderType, locationIDs).ToList();
        }

        /// <summary>
        /// This method used to get Arrival List Report Data
        /// </summary>
        /// <param name="arrivalDate">Signon arrival date</param>
        /// <param name="locationID">Location id</param>
        /// <returns>List of Arrival List Report Data</returns>
        public List<rptArrivalListReport_Result> GetArrivalListReportData(System.DateTime arrivalDate, int? locationID)
        {
            // Passing a null location ID is left to the stored function to interpret.
            return db.rptArrivalListReport(arrivalDate, locationID).ToList();
        }

        /// <summary>
        /// This function gets data for sale history report.
        /// </summary>
        /// <param name="fromDate">Date from.</param> 
        /// <param name="toDate">Date to.</param> 
        /// <param name="locationIds">Location ids.</param> 
        /// <returns>List of rptSaleHistoryReport_Result.</returns>
        public List<rptSaleHistoryReport_Result> GetSaleHistoryReportData(DateTime? fromDate, DateTime? toDate,
                                                                        string locationIds)
        {
            // Raises the command timeout to 1800 seconds (30 minutes) because this report query
            // can run long. The setting stays on the shared context for any later commands.
            db.CommandTimeout = 1800;

            return db.rptSaleHistoryReport(fromDate, toDate, locationIds).ToList();
        }

        /// <summary>
        /// This method used to get Updated Customer List Report Data By User
        /// </summary>
        /// <param name="userID">user id</param>
        /// <param name="fromDate">from date</param>
        /// <param name="toDate">to date</param>
        /// <returns>List of Updated Customer List Report Data</returns>
        public List<rptUpdatedCustomerListReportByUser_Result> GetUpdatedCustomerListReportDataByUser(long userID, DateTime? fromDate, DateTime? toDate)
        {
            // The date bounds are nullable and passed as given; open ranges are handled by the
            // function.
            return db.rptUpdatedCustomerListReportByUser(userID, fromDate, toDate).ToList();
        }

        /// <summary>
        /// This method used to get report data for sale tax report
        /// </summary>
        /// <param name="fromDate">report from date</param>
        /// <param name="toDate">report to date</param>
        /// <param name="isSuperAdmin">Is super admin</param> 
        /// <param name="locationIDs">Location IDs</param> 
        /// <param name="locationId">report location id</param> 
        /// <returns>List<rptSaleTaxReport_Result></returns>
        public List<rptSaleTaxReport_Result> GetSaleTaxReportData(DateTime? fromDate, DateTime? toDate, bool isSuperAdmin, string locationIDs, int? locationId)
        {
            // Takes both a location ID list and a single location ID; how they combine is decided
            // by the function.
            return db.rptSaleTaxReport(fromDate, toDate, isSuperAdmin, locationIDs, locationId).ToList();
        }

        /// <summary>
        /// This method used to get report data for company sale tax report
        /// </summary>
        /// <param name="fromDate">report from date</param>
        /// <param name="toDate">report to date</param>
        /// <param name="isSuperAdmin">Is super admin</param> 
        /// <param name="locationIDs">Location IDs</param> 
        /// <param name="sortBy">Sort field</param> 
        /// <param name="sortOrder">Sort order</param> 
        /// <returns>List<rptCompanySaleTaxReport_Result></returns>
        public List<rptCompanySaleTaxReport_Result> GetCompanySaleTaxReportData(DateTime? fromDate, DateTime? toDate, bool isSuperAdmin, string locationIDs, string sortBy, string sortOrder)
        {
            // Same 30-minute timeout as the sale history report; it also persists on the context.
            db.CommandTimeout = 1800;
            return db.rptCompanySaleTaxReport(fromDate, toDate, isSuperAdmin, locationIDs, sortBy, sortOrder).ToList();
        }

        /// <summary>
        /// This method used to get Operator Inventory Report Data By User
        /// </summary>
        /// <param name="userID">user id</param>
        /// <param name="customerID">customer id</param>
        /// <param name="operatorID">operator id</param>
        /// <param name="isSuperAdmin">isSuperAdmin</param>
        /// <returns>List of rptOperatorInventoryReportByUser Report Data</returns>
        public List<rptOperatorInventoryReportByUser_Result> GetOperatorInventoryReportDataByUser(long userID, long? customerID, long? operatorID, bool isSuperAdmin)
        {
            // Optional customer and operator filters are passed as nulls when not supplied.
            return db.rptOperatorInventoryReportByUser(userID, customerID, operatorID, isSuperAdmin).ToList();
        }
    }
}
