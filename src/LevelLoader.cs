/*
 * Activates one level, spawns the car chosen through PlayerPrefs at that level's spawn point, and
 * hands it to the main camera and the shared controller. Update then drives the dials, labels and
 * gear-box sprites from the spawned car's Drivetrain, so Start must have found one before the
 * first frame.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {

    public CarDynamics.Controller controller;

    private LevelCars cars;
    public GameObject[] Levels;
    public int testlevel;
    public UILabel lblKmh;
    public UILabel lblKph;
    public UISprite gearBoxUp;
    public UISprite gearBoxDown;
    public float carRotate;

    private Drivetrain train;
    public UISprite speedIndicator;
    public UISprite fuelIndicator;
    public GameObject ambulanceObject;
    void Start()
    {
        int CurrentLevel = 0;
        // A nonzero testlevel overrides the saved level and is one-based, so testlevel 3 selects
        // Levels[2].
        if (testlevel == 0)
        {
           CurrentLevel= PlayerPrefs.GetInt("Level", 0);
        }
        else
        {
           CurrentLevel = (testlevel-1);
        }
        GameObject l = Levels[CurrentLevel];
        l.SetActive(true);
        Level level = l.GetComponent<Level>();
        carRotate = level.carRotate;
        cars = GetComponent<LevelCars>();
        int selectCarId = PlayerPrefs.GetInt("selectedCar");
        GameObject c;
        if (PlayerPrefs.GetInt("isPro") == 1)
        {
            // If the saved car id is out of range for the list, the indexing throws and the first
            // car of the same list is used.
            try
            {
                c = cars.CarsPro[selectCarId];
            }
            catch
            {
                c = cars.CarsPro[0];
            }
        }
        else
        {
            try
            {
                c = cars.Cars[selectCarId];
            }
            catch
            {
                c = cars.Cars[0];
            }
        }
        GameObject obj = null;
        // currentLevel 10, 11 and 12 replace the chosen car with CarsPro entries 16, 17 and 18;
        // any other value spawns the chosen car.
        if (PlayerPrefs.GetInt("currentLevel") == 1 || PlayerPrefs.GetInt("currentLevel") == 3 || PlayerPrefs.GetInt("currentLevel") == 8)
        {
            obj = (GameObject)Instantiate(c, level.carInstantiatePoint.position, Quaternion.identity);
        }
        else if (PlayerPrefs.GetInt("currentLevel") == 10)
        {
            c = cars.CarsPro[16];
            obj = (GameObject)Instantiate(c, level.carInstantiatePoint.position, Quaternion.identity);
        }
        else if (PlayerPrefs.GetInt("currentLevel") == 11)
        {
            c = cars.CarsPro[17];
            obj = (GameObject)Instantiate(c, level.carInstantiatePoint.position, Quaternion.identity);
        }
        else if (PlayerPrefs.GetInt("currentLevel") == 12)
        {
            c = cars.CarsPro[18];
            obj = (GameObject)Instantiate(c, level.carInstantiatePoint.position, Quaternion.identity);
        }
        else
        {
            obj = (GameObject)Instantiate(c, level.carInstantiatePoint.position, Quaternion.identity);
        }

        // A clone of an inactive prefab starts inactive, so it is switched on here.
        if (!obj.activeSelf)
        {
            obj.SetActive(true);
        }

        obj.transform.Rotate(0, carRotate, 0, Space.Self);

        Camera.main.GetComponent<CarCameras>().target = obj.transform;
        Camera.main.GetComponent<CarCameras>().mtarget = obj.transform;

        obj.GetComponent<CarDynamics>().controller = controller;

        train = obj.GetComponent<Drivetrain>();
    }


    void Update()
    {
        // The needle turns one degree per Kmh, negative so it moves opposite to the fuel dial.
        speedIndicator.transform.localEulerAngles = new Vector3(0, 0, -train.GetKmh() );
        fuelIndicator.transform.localEulerAngles = new Vector3(0, 0, train.GetKph() / 70 * 70 - 70);
        lblKmh.text = train.GetKmh().ToString("0") + " Kmh";
        lblKph.text = train.GetKph().ToString("0") + " Kph";
        // Below 30 Kmh both gear-box sprites are shown; at 30 or above they are hidden.
        if (train.GetKmh() < 30)
        {
            gearBoxUp.enabled = true;
            gearBoxDown.enabled = true;
        }
        else
        {
            gearBoxUp.enabled = false;
            gearBoxDown.enabled = false;
        }
    }
}
