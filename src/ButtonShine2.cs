using UnityEngine;

public class ButtonShine2 : ButtonShine
{
}
