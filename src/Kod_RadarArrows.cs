using UnityEngine;


/// <summary>
/// Draws arrows on the camera toward every object with tagToFind: at the screen edge when the
/// object is off screen or behind the camera, and hovering beside it when it is on screen.
/// </summary>
public class Kod_RadarArrows : MonoBehaviour
{

    public float size = 30f; //Default size of the arrow
    public Texture arrow; //Image of arrow
    public string tagToFind = "Enemy"; //Tag given to GameObjects that the arrows should look for
    public bool hoverOnScreen = true; //Boolean whether to display an arrow to otherside of the GameObject if it is onscreen
    public float distanceAbove = 20f; //Height offset for arrows
    public float blindSpot = .5f; //The blindspot on the screen that will keep an arrow from popping on while the arrow is still onscreen
    public float hoverAngle = 270f; //The angle that the arrow hovers at when the target is onscreen


    //PRIVATE VARIABLES - YOU SHOULDN'T NEED TO TOUCH ANY OF THESE!!! 

    float xCenter;
    float yCenter;
    float halfSize;
    float screenSlope;
    bool errorless;
    Camera cam;

    // Use this for initialization
    void Start()
    {

        // Without a camera or an arrow texture, errorless stays false and nothing is drawn.
        if (gameObject.GetComponent<Camera>())//if the object the script is attached to have camera component
        {
            cam = gameObject.GetComponent<Camera>();
            if (arrow != null)
            {
                errorless = true;
            }
            else
            {
                Debug.Log("Please attach an arrow texture to the RadarArrow script.");
                errorless = false;
            }
        }
        else
        {
            Debug.Log("RadarArrows must be attach to a camera.");
            errorless = false;
        }
    }


    //Draw Arrows onscreen
    void OnGUI()
    {

        //check if the current event is a repaint event and errorless
        if (Event.current.type.Equals(EventType.Repaint) && errorless)
        {


            //Offset calculation variables
            xCenter = Screen.width / 2;
            yCenter = Screen.height / 2;


            //account for aspect ratio
            screenSlope = ((float)Screen.height / Screen.width);
            halfSize = size / 2f;


            //the array of objects to look for
            GameObject[] objectives = GameObject.FindGameObjectsWithTag(tagToFind);
            foreach (GameObject objective in objectives)
            {

                // hoverAngle 270 gives 90 degrees, which puts the hover point straight up from the
                // target.
                float angleDeg = hoverAngle - 180f;
                float angleRad = angleDeg * Mathf.Deg2Rad;
                Vector3 circleVector = cam.transform.right * Mathf.Cos(angleRad) + cam.transform.up * Mathf.Sin(angleRad);
                Vector3 target = objective.transform.position + circleVector * distanceAbove;
                Vector3 viewportPoint = cam.WorldToViewportPoint(target);

                // A point behind the camera projects mirrored through the screen centre, so
                // mirroring x and y around 0.5 keeps the arrow on the correct side.
                if (viewportPoint.z < 0)
                {
                    //back of the camera, mirror our coordinates (reflect      
                    viewportPoint.x = 1 - viewportPoint.x;
                    viewportPoint.y = 1 - viewportPoint.y;
                }

                // Behind-camera points outside the central blind-spot box get an arrow. A point
                // behind the camera that lands inside the box is skipped, which avoids flicker.
                if ((viewportPoint.z > 0) || ((viewportPoint.z < 0)
                    && (((viewportPoint.x > 0.5 + (blindSpot / 2)) || (viewportPoint.x < 0.5 - (blindSpot / 2))) ||
                        ((viewportPoint.y < 0.5 - (blindSpot / 2)) || (viewportPoint.y > 0.5 + (blindSpot / 2))))))
                {

                    float x = viewportPoint.x * cam.pixelWidth;
                    // GUI y grows downward while viewport y grows upward.
                    float y = cam.pixelHeight - (viewportPoint.y * cam.pixelHeight);


                    //Behind camera
                    if ((viewportPoint.z < 0) || (y < 0) || (y > cam.pixelHeight) || (x < 0) || (x > cam.pixelWidth))
                    {

                        float angle = CalculateAngle(cam.pixelWidth / 2, cam.pixelHeight / 2, x, y);
                        Vector2 p = ProjectToEdge(x, y);
                        // The rotation around the pivot is undone after drawing so later GUI is
                        // not affected.
                        GUIUtility.RotateAroundPivot(angle, p);
                        Graphics.DrawTexture(new Rect(p.x - halfSize, p.y - halfSize, size, size), arrow);
                        GUIUtility.RotateAroundPivot(-angle, p);

                    }

                    else if (hoverOnScreen)
                    {
                        float sinOffset = Mathf.Sin(angleRad) * size;
                        float cosOffset = Mathf.Cos(angleRad) * size;
                        GUIUtility.RotateAroundPivot(-angleDeg + 180f, new Vector2(x + cosOffset, y - sinOffset));
                        Graphics.DrawTexture(new Rect(x + cosOffset, y - sinOffset - halfSize, size, size), arrow, null);
                        GUIUtility.RotateAroundPivot(angleDeg - 180f, new Vector2(x + cosOffset, y - sinOffset));
                    }

                }
            }
        }
    }

    //Calculate Angle for updating rotation of arrow
    float CalculateAngle(float x1, float y1, float x2, float y2)
    {

        float adjacent = x2 - x1;
        float opposite = y2 - y1;
        // If adjacent is 0, the division gives infinity and Atan returns +-90 degrees. The added
        // 180 degrees covers the left half that Atan cannot tell apart.
        float angleRadians = Mathf.Atan(opposite / adjacent);
        float angleDegrees = angleRadians * 180 / Mathf.PI;

        if (adjacent < 0)
            angleDegrees += 180;

        return angleDegrees;

    }

    //Calculate the edge of the screen for the arrow to draw at
    Vector2 ProjectToEdge(float x2, float y2)
    {

        float deltaX = (x2 - (cam.pixelWidth / 2));
        float deltaY = (y2 - (cam.pixelHeight / 2));
        // A steeper slope than the screen's height/width ratio means the ray leaves through the
        // top or bottom edge.
        float slope = deltaY / deltaX;

        //Declare a new Vector2 for the point on the edge of the cameras viewport
        Vector2 edgePoint = new Vector2(0, 0);


        //Point is above or below screen
        if ((slope > screenSlope) || (slope < -screenSlope))
        {

            //Give the arrow a hover offset from the edge of the screen
            float offSet = (yCenter - halfSize) / deltaY;

            if (deltaY < 0)
            {
                //arrow hovers at the top of the screen
                edgePoint.y = halfSize;
                offSet *= -1;
            }
            else
            {
                //arrow hovers at bottom
                edgePoint.y = cam.pixelHeight - halfSize;
            }
            edgePoint.x = xCenter + (deltaX * offSet);
        }
        else
        { //Point is left or right

            //Give the arrow a hover offset from the edge of the screen
            float offSet = (xCenter - halfSize) / deltaX;

            if (deltaX < 0)
            {
                //arrow hovers on left
                edgePoint.x = halfSize;
                offSet *= -1;
            }
            else
            {
                //arrow hovers on right
                edgePoint.x = cam.pixelWidth - halfSize;
            }
            edgePoint.y = yCenter + (deltaY * offSet);
        }

        return edgePoint;
    }

}
