using LANVOLIO.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class VideoMasterEntity : BaseEntity
    {
        /// <summary>
        /// Save VideoMaster
        /// </summary>
        /// <param name="videoMaster"></param>
        public void Save(VideoMaster videoMaster)
        {
            // This method always inserts and has no update path.
            db.VideoMasters.AddObject(videoMaster);
            db.SaveChanges();
        }

        /// <summary>
        /// Get all device training videos
        /// </summary>
        /// <returns></returns>
        public List<VideoMaster> GetAllDeviceTrainingVideo()
        {
            return db.VideoMasters.ToList();
        }

        /// <summary>
        /// Delete device training video
        /// </summary>
        /// <param name="videoMaster"></param>
        public void DeleteDeviceTrainingVideo(VideoMaster videoMaster)
        {
            db.VideoMasters.DeleteObject(videoMaster);
            db.SaveChanges();
        }

        /// <summary>
        /// Get video by video name
        /// </summary>
        /// <param name="videoName"></param>
        public VideoMaster GetVideoByVideoName(string videoName)
        {
            // Both sides are lowercased, so the name match is case-insensitive.
            return db.VideoMasters.Where(x=>x.VideoName.ToLower()==videoName.ToLower()).FirstOrDefault();
        }

        /// <summary>
        /// Get video by video id
        /// </summary>
        /// <param name="VideoId"></param>
        public VideoMaster GetVideoByVideoId(long VideoId)
        {
            // Returns null when no video has that ID.
            return db.VideoMasters.Where(x => x.VideoId == VideoId).FirstOrDefault();
        }
    }
}
