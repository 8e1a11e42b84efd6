-- The link to the game server: connect to the address in the settings, log in, heartbeats and their clocks.
LoginControl = {reconnects = 0}
local AppNet = import 'Base.Net.AppNet'
local AppConst = import 'AppConst'
local Global = import 'Global'
local Time = import 'Time'
local heartSentAt, receivedAt -- a heartbeat not answered yet; the last frame received

local function now()
    return Time.unscaledTime
end

function LoginControl.StartConnetServer()
    print('connect to ' .. AppConst.SocketAddress .. ':' .. AppConst.SocketPort)
    AppNet.connect(AppConst.SocketAddress, AppConst.SocketPort)
end

function LoginControl.Login(arg)
    NetProtoMgr.Send(NetProtoMgr.Login, Global.account, arg)
end

function LoginControl.HandleReconnected()
    print('reconnected')
    LoginControl.Login(0)
end

-- A reconnect attempt (or the last one failed).
function LoginControl.HandleConnectedAlert(num)
    LoginControl.reconnects = num
    print('reconnecting to the game server, attempt ' .. tostring(num))
end

function LoginControl.SendHeartMsg()
    heartSentAt = heartSentAt or now()
    NetProtoMgr.Send(NetProtoMgr.Heart)
end

-- Seconds the last heartbeat has waited for its answer (0 when answered).
function LoginControl.HeartMsgPassTime()
    return heartSentAt and now() - heartSentAt or 0
end

-- Seconds since the last frame from the server.
function LoginControl.HeartMsgReceviePassTime()
    return now() - (receivedAt or now())
end

function LoginControl.ResetHeartMsgPassTime()
    heartSentAt, receivedAt = nil, now()
end

function LoginControl.OnReceive(cmd)
    receivedAt = now()
    if cmd == NetProtoMgr.Heart[1] .. '_' .. NetProtoMgr.Heart[2] then heartSentAt = nil end
end

return LoginControl
