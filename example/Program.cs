// The engine's part: sets the plane's fields from name=value arguments, calls Start once, then
// Update for each line of input (a frame), printing x y z after each.
using System;
using UnityEngine;

var plane = new playerPlaneControl();
foreach (var arg in args)
{
    var pair = arg.Split('=');
    var field = typeof(playerPlaneControl).GetField(pair[0]);
    field.SetValue(plane, Convert.ChangeType(pair[1], field.FieldType));
}
Screen.width = 800;
Time.deltaTime = 1f / 60;
plane.Start();
Console.WriteLine(Screen.orientation);
string line;
while ((line = Console.ReadLine()) != null)
{
    Input.keys.Clear();
    foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
    {
        var pair = word.Split('=');
        if (pair[0] == "tilt")
        {
            Input.acceleration.y = float.Parse(pair[1]);
        }
        else if (pair[0] == "mouse")
        {
            Input.mousePosition.x = float.Parse(pair[1]);
        }
        else
        {
            Input.keys.Add(Enum.Parse<KeyCode>(word));
        }
    }
    plane.Update();
    var t = plane.transform;
    Console.WriteLine($"{t.position.x:F4} {t.position.y:F4} {t.rotation.z:F4}");
}
