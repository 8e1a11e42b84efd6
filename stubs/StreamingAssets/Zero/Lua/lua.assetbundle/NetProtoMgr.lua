-- Frames to and from the game server: a frame and a way number, the payload is the arguments joined by ','.
NetProtoMgr = {
    Login = {1, 1}, Heart = {1, 2},
    Collide = {2, 1}, EatFood = {2, 2}, EatBubble = {2, 3}, EatGrass = {2, 4}, PushGrass = {2, 5}, UpdateGrassPos = {2, 6},
    received = 0,
}
local AppNet = import 'Base.Net.AppNet'

function NetProtoMgr.Send(proto, ...)
    local args = table.pack(...)
    for i = 1, args.n do args[i] = tostring(args[i]) end
    AppNet.sendLua(table.concat(args, ',', 1, args.n), proto[1], proto[2])
end

-- A frame from the server (a NetData): its "frame_way" and payload are kept, the heartbeat clock is told.
function NetProtoMgr.MsgHandler(data)
    NetProtoMgr.lastCmd = data:GetCMD()
    NetProtoMgr.lastBody = data:GetSerialize()
    NetProtoMgr.received = NetProtoMgr.received + 1
    print('frame ' .. NetProtoMgr.lastCmd .. ' from the game server: ' .. tostring(NetProtoMgr.lastBody))
    LoginControl.OnReceive(NetProtoMgr.lastCmd)
end

function NetProtoMgr.Reset()
    NetProtoMgr.lastCmd, NetProtoMgr.lastBody, NetProtoMgr.received = nil, nil, 0
end

return NetProtoMgr
