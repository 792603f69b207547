// Stand-in for the Play-service sign-in plug-in (not the service): a component on the object that asks
// to connect; it signs the player in at once and answers PlayerConnectd on that object.
using UnityEngine;

public class PlayService : MonoBehaviour
{
	void ConnectToPlaySertivce()
	{
		gameObject.SendMessage("PlayerConnectd");
	}
}
