/*
 * Keeps the mapping of a location and device to a training video, plus a history of which video
 * each pair showed over time. That history lives in DocumentVersioning rows whose Text holds the
 * video id as a string; the open row for a pair has no EndDate. UpdateDeviceVideoMappingList
 * drives both: it records versions, deletes unselected mappings, then inserts or updates the
 * selected ones. It calls AddUpdateVideoVersion to close the old open version and open a new one
 * whenever the video changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// DeviceVideoMappingEntity
    /// </summary>
    public class DeviceVideoMappingEntity : BaseEntity
    {
        /// <summary>
        /// GetVideoMappingByVideoId
        /// </summary>
        /// <param name="videoId"></param>
        /// <returns></returns>
        public DeviceVideoMapping GetVideoMappingByVideoId(long videoId)
        {
            return db.DeviceVideoMappings.Where(x => x.VideoID == videoId).FirstOrDefault();
        }

        /// <summary>
        /// GetVideoMappingFromVersioning
        /// </summary>
        /// <param name="videoId"></param>
        /// <returns></returns>
        public List<DocumentVersioning> GetVideoMappingFromVersioning(long videoId)
        {
            string VideoId = Convert.ToString(videoId);
            // Matches on the id's text, so 42 becomes "42". The result includes both closed and
            // open versions for every location and device.
            return db.DocumentVersionings.Where(x => x.Text == VideoId).ToList();
        }

        /// <summary>
        /// UpdateDeviceVideoMappingList
        /// </summary>
        /// <param name="deleteLstDeviceVideoMapping"></param>
        /// <param name="lstDeviceVideoMapping"></param>
        /// <param name="userId"></param>
        public void UpdateDeviceVideoMappingList(List<DeviceVideoMapping> deleteLstDeviceVideoMapping, List<DeviceVideoMapping> lstDeviceVideoMapping, long userId)
        {
            //Add UnSelected Video Version
            foreach (DeviceVideoMapping obj in deleteLstDeviceVideoMapping.Where(x => x.VideoID == 0).ToList())
            {
                // An unselected entry carrying VideoID 0 records the text "0" as its pair's new
                // version, closing whatever video was open before.
                AddUpdateVideoVersion(obj);
            }

            DocumentVersioning documentVersioning = new DocumentVersioning();

            // Entries with DMID 0 were never stored, so only those with a positive DMID have a row
            // to delete.
            deleteLstDeviceVideoMapping = deleteLstDeviceVideoMapping.Where(x => x.DMID > 0).ToList();
            foreach (var obj in deleteLstDeviceVideoMapping)
            {
                DeviceVideoMapping deviceVideoMapping = new DeviceVideoMapping();
                deviceVideoMapping = db.DeviceVideoMappings.Where(x => x.DMID == obj.DMID).FirstOrDefault();
                db.DeviceVideoMappings.DeleteObject(deviceVideoMapping);
                // Each deletion is saved on its own, so a failure midway leaves the earlier
                // deletions committed.
                db.SaveChanges();
            }

            foreach (DeviceVideoMapping obj in lstDeviceVideoMapping)
            {
                // Looked up before this entry is added. Because each entry is saved at the end of
                // its turn, a second DMID 0 entry for the same location and device finds the first
                // one and is not inserted again.
                DeviceVideoMapping deviceVideoMapping2 = db.DeviceVideoMappings.Where(c => c.LocationID == obj.LocationID && c.DeviceID == obj.DeviceID).FirstOrDefault();
                // The version is recorded even when the branches below neither insert nor update a
                // mapping.
                AddUpdateVideoVersion(obj);

                DeviceVideoMapping deviceVideoMapping = new DeviceVideoMapping();
                // A new entry is inserted only when no mapping exists yet for its location and
                // device; a DMID 0 entry for a pair that already has one changes no mapping.
                if ((obj.DMID == 0) && (deviceVideoMapping2 == null))
                {
                    db.DeviceVideoMappings.AddObject(obj);

                }
                else if (obj.DMID > 0)
                {
                    // Only VideoID and the audit fields are copied; the stored LocationID and
                    // DeviceID are kept.
                    deviceVideoMapping = db.DeviceVideoMappings.Where(x => x.DMID == obj.DMID).FirstOrDefault();
                    if (deviceVideoMapping != null)
                    {
                        deviceVideoMapping.VideoID = obj.VideoID;
                        deviceVideoMapping.UpdatedDate = System.DateTime.Now;
                        deviceVideoMapping.UpdatedBy = userId;
                    }
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// get video by locationId
        /// </summary>
        /// <param name="locationID"></param>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public string GetVideoNameByLocation(long locationID, long deviceID)
        {
            DeviceVideoMapping deviceVideoMapping = new DeviceVideoMapping();
            deviceVideoMapping = db.DeviceVideoMappings.Where(x => x.LocationID == locationID && x.DeviceID == deviceID).FirstOrDefault();
            if (deviceVideoMapping != null)
            {
                return deviceVideoMapping.VideoMaster.VideoName;
            }
            // An empty string means no mapping; GetTemplateDataByOrderId compares against
            // string.Empty to decide whether to build a video URL.
            return string.Empty;
        }

        /// <summary>
        /// AddUpdateVideoVersion
        /// </summary>
        /// <param name="deviceVideoMapping"></param>
        public void AddUpdateVideoVersion(DeviceVideoMapping deviceVideoMapping)
        {
            long videoId = deviceVideoMapping.VideoID;

            DocumentVersioningEntity documentVersioningEntity = new DocumentVersioningEntity();
            // The open version for the pair is the one with a null EndDate. The mapping's DeviceID
            // is matched against the DeviceTypeID column, and rows without Text are ignored.
            DocumentVersioning documentVersioning = db.DocumentVersionings.Where(x => x.DeviceTypeID == deviceVideoMapping.DeviceID && x.LocationId == deviceVideoMapping.LocationID && x.Text != null && x.EndDate == null).FirstOrDefault();

            // Example: with an open version "42" and a new video 57, the text "57" differs, so the
            // old version gets an end date.
            if (documentVersioning != null && documentVersioning.Text.ToLower() != Convert.ToString(videoId).ToLower())
            {
                documentVersioning.EndDate = DateTime.Now;
                documentVersioningEntity.Save(documentVersioning);
            }

            // Starting at 1 means a pair with no open version always gets one created.
            int compareValue = 1;
            if (documentVersioning != null)
            {
                // The result is zero only when the text is equal, e.g. "42" against video 42; then
                // the open version stays and nothing is added.
                compareValue = string.Compare(Convert.ToString(videoId), documentVersioning.Text);
            }

            if (compareValue != 0)
            {
                DocumentVersioning objDocumentVersioning = documentVersioningEntity.Create();
                objDocumentVersioning.Text = Convert.ToString(videoId);
                objDocumentVersioning.IsDefaultTemplate = false;
                objDocumentVersioning.DeviceTypeID = deviceVideoMapping.DeviceID;
                // These rows carry TemplateID 0 and IsDefaultTemplate false, with the location
                // set, unlike the per-template versions.
                objDocumentVersioning.TemplateID = 0;
                objDocumentVersioning.CreatedBy = deviceVideoMapping.CreatedBy;
                objDocumentVersioning.UpdatedBy = deviceVideoMapping.UpdatedBy;
                objDocumentVersioning.StartDate = DateTime.Now;
                objDocumentVersioning.LocationId = deviceVideoMapping.LocationID;
                documentVersioningEntity.Save(objDocumentVersioning);
            }
        }

    }
}
