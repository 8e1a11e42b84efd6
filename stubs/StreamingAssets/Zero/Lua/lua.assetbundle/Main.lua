-- Entry script of the Lua layer stand-in (LuaScriptMgr.Start runs it): the functions the C# side calls by name.
require 'NetProtoMgr'
require 'LoginControl'
require 'LoginModel'
require 'UserCenterModel'
require 'GameCourse'
require 'MapControl'
require 'BubbleMgr'
require 'RoleShelter'
require 'MainPlayerInputHandlerNew'
require 'Manual'

-- Memory used by Lua, in KB (the FPS panel shows it).
function GetLuaMemory()
    return collectgarbage('count')
end

function LuaGC()
    collectgarbage('collect')
end

-- The link is closed: tell the player.
function ShowUnconnectView()
    UnconnectViewShown = true
    print('the link to the game server is closed')
end
