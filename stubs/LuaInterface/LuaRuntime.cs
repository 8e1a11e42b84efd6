// Part of the stand-in for uLua's runtime: the Lua half (metatables of C# types, the script loader, the bit library).
namespace LuaInterface
{
    static class LuaRuntime
    {
        /// Run once per state with a table of the C# helpers; returns the runtime table kept in the registry.
        public const string Source = @"
local h = ...
local rawget, rawset, error, type, tostring, select, setmetatable = rawget, rawset, error, type, tostring, select, setmetatable
local R = {}

-- A C# function returns true and its results, or false and a message: the error is raised here, in Lua.
local function chk(ok, ...)
    if ok then return ... end
    error((...), 2)
end
local function wrap(f)
    return function(...) return chk(f(...)) end
end
R.wrap = wrap

local rget, rset, rsget, rsset = wrap(h.rget), wrap(h.rset), wrap(h.rsget), wrap(h.rsset)
local rcall, rop, tostr, eq = wrap(h.rcall), wrap(h.rop), wrap(h.tostr), wrap(h.eq)
local readscript = wrap(h.readscript)
import = wrap(h.import)

-- print goes to the game's log.
local log = wrap(h.log)
function print(...)
    local t = {}
    for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
    log(table.concat(t, '\t'))
end

R.objects = setmetatable({}, {__mode = 'v'})
R.types = {}

-- Per C# type: m = its methods (the class table once registered), g = getters, s = setters.
local function rec(id)
    local r = R.types[id]
    if r == nil then
        r = {m = {}, g = {}, s = {}}
        R.types[id] = r
    end
    return r
end
R.rec = rec

local function chainof(ids)
    local c = {}
    for i = 1, #ids do c[i] = rec(ids[i]) end
    return c
end

-- A member the type or its bases list: true and a method or a getter's value, or false.
local function listed(chain, obj, k)
    for i = 1, #chain do
        local c = chain[i]
        local v = rawget(c.m, k)
        if v ~= nil then return true, v end
        v = c.g[k]
        if v ~= nil then return true, v(obj, k) end
    end
    return false
end

-- The setter the type or its bases list for a member, if any.
local function setter(chain, k)
    for i = 1, #chain do
        local s = chain[i].s[k]
        if s ~= nil then return s end
    end
end

local ops = {__add = 'op_Addition', __sub = 'op_Subtraction', __mul = 'op_Multiply', __div = 'op_Division'}

-- Metatable of the objects of one C# type: its own members, then its bases', then reflection.
function R.meta(ids)
    local chain, cache = chainof(ids), {}
    local mt = {__gc = h.gc, __tostring = tostr, __eq = eq, __call = rcall}
    mt.__index = function(self, k)
        local found, v = listed(chain, self, k)
        if found then return v end
        v = cache[k]
        if v ~= nil then return v end
        local keep
        v, keep = rget(self, k)
        if keep then cache[k] = v end
        return v
    end
    mt.__newindex = function(self, k, v)
        local s = setter(chain, k)
        if s ~= nil then return s(self, k, v) end
        rset(self, k, v)
    end
    for op, name in pairs(ops) do
        mt[op] = function(a, b) return rop(a, b, name) end
    end
    mt.__unm = function(a) return rop(a, nil, 'op_UnaryNegation') end
    mt.__concat = function(a, b) return tostring(a) .. tostring(b) end
    return mt
end

-- The class table under a dotted global name: methods in it, statics and the bases behind it.
function R.lib(name, ids)
    local t = _G
    for part in name:gmatch('[^%.]+') do
        local n = rawget(t, part)
        if n == nil then
            n = {}
            rawset(t, part, n)
        end
        t = n
    end
    local r, id = rec(ids[1]), ids[1]
    if r.m ~= t then
        for k, v in pairs(r.m) do
            if rawget(t, k) == nil then rawset(t, k, v) end
        end
        r.m = t
    end
    local chain = chainof(ids)
    setmetatable(t, {
        __index = function(tt, k)
            local found, v = listed(chain, tt, k)
            if found then return v end
            local keep
            v, keep = rsget(id, k)
            if keep then rawset(tt, k, v) end
            return v
        end,
        __newindex = function(tt, k, v)
            local s = setter(chain, k)
            if s ~= nil then return s(tt, k, v) end
            if not rsset(id, k, v) then rawset(tt, k, v) end
        end,
    })
    return t
end

function R.traceback(e)
    if type(e) ~= 'string' then e = tostring(e) end
    return debug.traceback(e, 2)
end

function R.getpath(name)
    local t = _G
    for part in name:gmatch('[^%.]+') do
        local ty = type(t)
        if ty ~= 'table' and ty ~= 'userdata' then return nil end
        t = t[part]
    end
    return t
end

function R.setpath(name, v)
    local t, last = _G, nil
    for part in name:gmatch('[^%.]+') do
        if last ~= nil then
            t = t[last]
            if t == nil then return end
        end
        last = part
    end
    t[last] = v
end

-- require 'X' reads Zero/Lua/X from the game's Lua list.
table.insert(package.searchers, 2, function(name)
    local code = readscript(name)
    if code == nil then return '\n\tno script ' .. name .. ' in the Lua list' end
    local f, err = load(code, '@' .. name)
    if f == nil then error('error loading module ' .. name .. ':\n\t' .. err, 2) end
    return f, name
end)

-- The bit library of LuaBitOp: 32-bit operations with signed 32-bit results.
local floor, tointeger = math.floor, math.tointeger
local function tobit(x, i)
    if type(x) == 'string' then x = tonumber(x) end
    if type(x) ~= 'number' then
        error('bad argument #' .. i .. ' (number expected, got ' .. type(x) .. ')', 3)
    end
    local n = tointeger(x)
    if n == nil then
        if x ~= x or x == math.huge or x == -math.huge then n = 0 else n = floor(x % 4294967296) end
    end
    n = n & 0xffffffff
    if n >= 0x80000000 then n = n - 0x100000000 end
    return n
end
local function norm(n)
    n = n & 0xffffffff
    if n >= 0x80000000 then n = n - 0x100000000 end
    return n
end
local function fold(op, x, ...)
    local r = tobit(x, 1)
    for i = 1, select('#', ...) do r = op(r, tobit((select(i, ...)), i + 1)) end
    return norm(r)
end
local bit = {}
function bit.tobit(x) return tobit(x, 1) end
function bit.bnot(x) return norm(~tobit(x, 1)) end
function bit.band(...) return fold(function(a, b) return a & b end, ...) end
function bit.bor(...) return fold(function(a, b) return a | b end, ...) end
function bit.bxor(...) return fold(function(a, b) return a ~ b end, ...) end
function bit.lshift(x, n) return norm(tobit(x, 1) << (tobit(n, 2) & 31)) end
function bit.rshift(x, n) return norm((tobit(x, 1) & 0xffffffff) >> (tobit(n, 2) & 31)) end
function bit.arshift(x, n) return norm(tobit(x, 1) // (1 << (tobit(n, 2) & 31))) end
function bit.rol(x, n)
    local u, s = tobit(x, 1) & 0xffffffff, tobit(n, 2) & 31
    return norm((u << s) | (u >> (32 - s)))
end
function bit.ror(x, n)
    local u, s = tobit(x, 1) & 0xffffffff, tobit(n, 2) & 31
    return norm((u >> s) | (u << (32 - s)))
end
function bit.bswap(x)
    local u = tobit(x, 1) & 0xffffffff
    return norm(((u & 0xff) << 24) | ((u >> 8 & 0xff) << 16) | ((u >> 16 & 0xff) << 8) | (u >> 24))
end
function bit.tohex(x, n)
    local u = tobit(x, 1) & 0xffffffff
    local fmt = '%08x'
    if n == nil then n = 8 else n = tobit(n, 2) end
    if n < 0 then n, fmt = -n, '%08X' end
    if n > 8 then n = 8 end
    if n == 0 then return '' end
    return string.format(fmt, u):sub(9 - n)
end
package.loaded.bit = bit
_G.bit = bit

return R
";
    }
}
