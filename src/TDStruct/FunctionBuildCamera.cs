/*
 * Holds one row of a function-building camera table: an id, a near camera position and angle as
 * strings, and an int field of view. Init reads them from columns 0 to 3.
 */
using UnityEngine;
namespace TDStruct {
    public class FunctionBuildCamera:Tuner.Data.ITDStruct
    {
        public FunctionBuildCamera() { }
        /// <summary>
        /// ID
        /// </summary>
        public int id;           
               
        /// <summary>
        /// 近处观察摄像机位置
        /// </summary>
        public string NearCameraPos = string.Empty;           
               
        /// <summary>
        /// 近处观察摄像机角度
        /// </summary>
        public string NearCameraEuler = string.Empty;           
               
        /// <summary>
        /// 近处观察摄像机视野
        /// </summary>
        public int NearCameraFov;           
                  
        /// <summary>
        /// Reads columns 0 to 3 in declaration order. No text is language-dependent.
        /// </summary>
        public override void Init(Tuner.Data.Row row)
        {
                id = row.GetField(0).GetInt();
                // Position and angle are kept as unparsed strings. Turning them into vectors
                // happens outside this class.
                NearCameraPos = row.GetField(1).GetString();
                NearCameraEuler = row.GetField(2).GetString();
                NearCameraFov = row.GetField(3).GetInt();
                }

    }
}
