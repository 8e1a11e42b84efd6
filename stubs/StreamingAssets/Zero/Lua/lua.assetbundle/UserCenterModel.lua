-- The player's own information: its address, and the answer (the picture address and the rest).
UserCenterModel = {}
local AppConst = import 'AppConst'
local Global = import 'Global'

function UserCenterModel.GetUserInfo()
    return AppConst.LoginUrl .. '/userinfo?account=' .. Global.account
end

function UserCenterModel.SetPicurl(text)
    UserCenterModel.userInfo = text
end

return UserCenterModel
