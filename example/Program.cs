// The start: builds the scene, calls Start and turns typed lines into presses.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Parents the object only when a parent is given, since the stub's bool test treats null as false,
// then sets its active flag.
GameObject Make(string name, Transform parent = null, bool active = true)
{
    var made = new GameObject(name);
    if (parent) made.transform.SetParent(parent);
    made.SetActive(active);
    return made;
}

var panel = Make("TaskSelection").AddComponent<TaskSelection>();
panel.BlackOut = Make("BlackOut", active: false);
panel.LoadingSpin = Make("LoadingSpin", active: false);
panel.GameSounds = Make("GameSounds");
// The AudioSource sits on the GameSounds object, so each click prints "GameSounds played".
panel.GameSounds.AddComponent<GameSounds>().clickSound = panel.GameSounds.AddComponent<AudioSource>();
panel.Tasks = new GameObject[4];
panel.LevelStars = new GameObject[4];
for (int i = 0; i < 4; i++)
{
    // Stars becomes child 0 and Lock child 1 of each Task, and the output loop reads them back by
    // these indexes.
    var task = panel.Tasks[i] = Make("Task", panel.transform);
    var stars = panel.LevelStars[i] = Make("Stars", task.transform);
    Make("Lock", task.transform);
    for (int star = 0; star < 3; star++) Make("Star", stars.transform).AddComponent<Image>();
}

var truck = Make("Truck");
var controller = truck.AddComponent<RCCCarControllerV2>();
controller.steeringWheelControl = true;
var swich = truck.AddComponent<TruckControlSwich>();
swich.carLifter = Make("CarLifter", active: false);
swich.carLifterPosition = Make("CarLifterPosition");
// The lifter test expects the truck to report exactly this position and rotation while the lifter
// is active.
swich.carLifterPosition.transform.position = new Vector3(5, 0, 5);
swich.carLifterPosition.transform.rotation = new Quaternion(0, 1, 0, 0);
swich.steeringWheel = new Sprite { name = "steeringWheel" };
swich.arrowBTN = new Sprite { name = "arrowBTN" };
swich.switchBTN = Make("SwitchButton").AddComponent<Image>();
swich.switchBTN.sprite = swich.arrowBTN;

// Start runs on every component that declares it, the panel's before the truck's.
panel.gameObject.SendMessage("Start");
truck.SendMessage("Start");

while (Console.ReadLine() is { } line)
{
    if (line.StartsWith("task "))
    {
        // "task 2" gives 2; non-numeric text throws, and so does a number outside 0 to 3 by the
        // time Tasks is indexed.
        int number = int.Parse(line[5..]);
        panel.SelectLevelNum(number);
        panel.SelectBus(panel.Tasks[number]);
    }
    if (line == "close") panel.Close();
    if (line == "switch") swich.changeController();
    if (line == "lifter") swich.carLifter.SetActive(!swich.carLifter.activeSelf);
    truck.SendMessage("Update");
    // A task shows "locked" if its Lock is active, then, if its stars are shown, '*' for each
    // yellow star and '-' for any other, as in "**-"; a task with neither gives an empty token.
    var tasks = panel.Tasks.Select((task, i) => (task.transform.GetChild(1).gameObject.activeSelf ? "locked" : "") + (panel.LevelStars[i].activeSelf
        ? string.Concat(Enumerable.Range(0, 3).Select(star => panel.LevelStars[i].transform.GetChild(star).GetComponent<Image>().color == Color.yellow ? '*' : '-')) : ""));
    var shown = new[] { panel.gameObject, panel.BlackOut, panel.LoadingSpin }.Where(part => part.activeSelf).Select(part => part.name);
    Console.WriteLine($"{string.Join(" ", tasks)}; {string.Join(" ", shown)}; steeringWheelControl {controller.steeringWheelControl} {swich.switchBTN.sprite.name}; "
        + $"{truck.transform.position} {truck.transform.rotation} enabled {controller.enabled}");
}
