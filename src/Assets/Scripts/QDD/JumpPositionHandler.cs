/*
 * Shared lookup of camera jump targets keyed by CameraJumpPosition. View builders write targets
 * after building a scene, through a lazily created instance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.QDD
{
    class JumpPositionHandler
    {
        private Dictionary<CameraJumpPosition, Vector3> m_JumpPositions = new Dictionary<CameraJumpPosition, Vector3>();
        private static JumpPositionHandler instance;

        public JumpPositionHandler()
        {
        }

        public Vector3 getJumpPosition(CameraJumpPosition cameraJumpPosition)
        {
            // A key that no builder has set throws KeyNotFoundException. Setting a key again
            // replaces its position.
            return m_JumpPositions[cameraJumpPosition];
        }

        public void setJumpPosition(CameraJumpPosition cameraJumpPosition, Vector3 vector)
        {
            m_JumpPositions[cameraJumpPosition] = vector;
        }

        public static JumpPositionHandler getInstance()
        {
            if (instance == null)
            {
                instance = new JumpPositionHandler();
            }
            return instance;   
        }
    }
}
