/*
 * Every frame, hides childItem while this object's world x lies outside -0.90 to 0.90 and shows it
 * otherwise.
 */
using UnityEngine;

public class ItemPosition : MonoBehaviour
{
    private Transform _transform;
    public GameObject childItem;
    
    void Start()
    {
        _transform = transform;
    }

    void Update()
    {
        // Edges count as inside, so an x of exactly 0.90 keeps the child active.
        if (_transform.position.x > 0.90f || _transform.position.x < -0.90f)
        {
            childItem.SetActive(false);
        }
        else
        {
            childItem.SetActive(true);
        }
    }
}
