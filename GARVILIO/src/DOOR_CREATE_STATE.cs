/*
 * Lists the door-creation modes: drawing, operating, moving the whole body, or moving a single
 * point.
 */
using System.Windows.Forms;

using TorriRen;
using ScenseBase;
using ElteRel;
using NordeRio;

namespace GARVILIO
{
    public enum DOOR_CREATE_STATE
    {
        DOOR_CREATE_DRAW = 1,
        DOOR_CREATE_OPERATE = 2,
        Door_Move_Body = 3,
        Door_Move_Point = 4
    }
}
