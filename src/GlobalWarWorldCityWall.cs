/*
 * Places and styles one wall sprite for a world-city cell. SetData stores the messages, sets draw
 * depth from the cell's depth offset, and looks up the castle record by city id. It then picks a
 * wall image from the cell's position relative to the castle center. Index 0 hides the sprite; any
 * other index scales it to 200 wide and raises it.
 */
using Msg;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;


public class GlobalWarWorldCityWall : MonoBehaviour
{
	private GlobalWarCellWorld m_cellWorld;
	private CountryWarMapPoint m_pointMsg;
	private SimpleCountryWarWorldCity m_worldCityMsg;
	private UISprite m_wallSprite;


	public void SetData(GlobalWarCellWorld cellWorld,
		CountryWarMapPoint pointMsg,
		SimpleCountryWarWorldCity worldCityMsg,
		Vector3 pos2d, GlobalWarCell cellInfo)
	{
		m_cellWorld = cellWorld;
		m_wallSprite = this.gameObject.GetComponent <UISprite>();

		// Each depth offset takes four slots, and the wall uses slot 3: an offset of 2 gives
		// 300+8+3=311.
		m_wallSprite.depth = 300 + cellInfo.m_depthOffset * 4 + 3;

		m_pointMsg = pointMsg;
		m_worldCityMsg = worldCityMsg;

		this.transform.localPosition = pos2d;

		TDStruct.WorldCastle worldCastleInfo = Tuner.Data.TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(worldCityMsg.Id);

		Vector2ixy centerPoint = GlobalWarCellWorld.ConvertServerIdToLogicPos(worldCastleInfo.CenterPoint);

		int imageIndex = 0;
		// A CastleArea of 5 uses the 5x5 layout; any other value uses the 3x3 layout.
		if (worldCastleInfo.CastleArea == 5)
		{
				imageIndex = GlobalWarCityWall.Get5x5WallIndex(centerPoint, cellInfo.m_logicPos);
		}
		else
		{
				imageIndex = GlobalWarCityWall.Get3x3WallIndex(centerPoint, cellInfo.m_logicPos);
		}

		if (imageIndex != 0)
		{
			// SidePicture is indexed from zero, so an imageIndex of 1 maps to the first entry.
			m_wallSprite.spriteName = worldCastleInfo.SidePicture[imageIndex - 1];
			m_wallSprite.MakePixelPerfect();
			// width : 200
			float rate = m_wallSprite.width / 200.0f;
			m_wallSprite.width = 200;
			// Keeps the aspect ratio: a native 400x300 image gives a rate of 2 and becomes
			// 200x150.
			m_wallSprite.height = (int)(m_wallSprite.height / rate);

			// align to the bottom side
			int ydif = (m_wallSprite.height - 100) / 2;
			// A height of 150 gives an integer ydif of 25, so the sprite sits 25 units above
			// pos2d.
			Vector3 ydifsize = Vector3.zero;
			ydifsize.y += ydif;

			m_wallSprite.transform.localPosition = pos2d + ydifsize;

			m_wallSprite.alpha = 1.0f; 
		}
		else
		{
			m_wallSprite.alpha = 0.0f;
		}
	}
}
