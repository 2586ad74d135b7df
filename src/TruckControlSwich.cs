/*
 * Lets a button switch the RCCCarControllerV2 on this object between steering-wheel input and the
 * other mode, swapping the button sprite to match. Each frame while carLifter is active in the
 * hierarchy, the object is pinned to carLifterPosition and its controller is disabled; otherwise
 * the controller is enabled again.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruckControlSwich : MonoBehaviour
{

    public GameObject carLifter;
    public GameObject carLifterPosition;
    RCCCarControllerV2 mTruckController;
    public Image switchBTN;

    public Sprite steeringWheel, arrowBTN;

    bool isSteering = true;

   

  
    void Start()
    {
      // If no controller is found, changeController still flips isSteering and the sprite.
      mTruckController=  transform.GetComponent<RCCCarControllerV2>();
    }

   public void changeController()
    {
        
        if (isSteering)
        {
            if (mTruckController)
            {
                mTruckController.steeringWheelControl = false;
            }

          

            isSteering = false;

            // Turning steering off shows the steeringWheel sprite; turning it on shows arrowBTN.
            switchBTN.sprite = steeringWheel;
            
            return;

        }
        if (!isSteering)
        {
            if (mTruckController)
            { 
                mTruckController.steeringWheelControl = true; 
            }

           

            isSteering = true;

            switchBTN.sprite = arrowBTN;

            return;

        }

    }

    // Update is called once per frame
    void Update()
    {
        if (carLifter.activeInHierarchy)
        {
            this.gameObject.transform.position = carLifterPosition.transform.position;
            this.gameObject.transform.rotation = carLifterPosition.transform.rotation;
            Debug.Log("True at fueal station");
            this.gameObject.GetComponent<RCCCarControllerV2>().enabled = false;
        }
        else
        {
            // This runs every frame the lifter is inactive, so the controller is re-enabled each
            // frame.
            this.gameObject.GetComponent<RCCCarControllerV2>().enabled = true;
        }
    }
}
