-- Sign-in: the server list address for the signed-in account.
LoginModel = {}
local AppConst = import 'AppConst'
local Global = import 'Global'

function LoginModel.GetFNLoginUrl()
    return AppConst.LoginUrl .. '/serverlist?platform=' .. Global.sdkPlatformId .. '&account=' .. Global.account
end

return LoginModel
