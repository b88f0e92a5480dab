-- The game's balance formulas. The chunk returns a table whose CalcWithFormula(name, params) is called
-- with a formula name and a table of named numbers; it returns a table of named numbers.

local floor = math.floor

local function max0(x)
    if x < 0 then return 0 end
    return x
end

local F = {}

-- warriors
F["warrior_props"] = function(p)
    local grown = p.base_value + p.growth * max0(p.level - 1)
    return { value = floor(grown * (1 + 0.1 * p.stars) * (1 + 0.05 * p.card_iq)) }
end
F["warrior_props.inc_star_pro"] = function(p)
    return { value = floor(p.growth * p.level * 0.1 * (1 + 0.05 * p.card_iq)) }
end
F["fight_base_prop"] = function(p)
    return { value = floor(p.value + p.growth * p.level) }
end
F["warrior_props.social_status"] = function(p)
    return { value = floor(p.attack * 2 + p.crit + p.defence * 1.5 + p.max_hp * 0.2 + p.shove + p.agility) }
end
F["constants.GetRecuritCost"] = function(p)
    return { value = 10 * (p.card_iq + 1) }
end
F["constants.GetCardFragmentNum"] = function(p)
    return { value = 5 * (p.card_iq + 1) }
end

-- equipment
F["equip_prop"] = function(p)
    local growth = p.base_growth * (1 + 0.1 * p.star)
    return { value = floor(p.base_value + growth * max0(p.level - 1)) }
end
F["equip_prop.equip_growth_value"] = function(p)
    return { value = floor(p.base_growth * (1 + 0.1 * p.star)) }
end
F["equip.equip_add_star_demand_exp"] = function(p)
    return { demand_exp = 100 * (p.stars + 1) * (p.quality + 1) }
end
F["equip.equip_get_add_star_exp"] = function(p)
    return { exp = 50 * (p.quality + 1) + 20 * p.stars + p.stars_exp }
end
F["equip.up_grade_consumption"] = function(p)
    return { coin = 100 * p.level * (p.quality + 1) }
end
F["equip.max_level"] = function(p)
    return { max_level = 20 + 10 * p.quality }
end
F["equip.swallow_gain_coin"] = function(p)
    return { coin = floor(p.cost * 0.5) }
end
-- the gem kinds (gem property types) that fit the sockets of an equipment type
F["equip.equip_type_gem_id"] = function(p)
    return { id1 = p.type + 1, id2 = p.type + 2 }
end
F["calc_price.equip_price_2"] = function(p)
    return { price = floor(2 * (p.WarriorIntProps_OutterPower + p.WarriorIntProps_InnerPower + p.WarriorIntProps_AgilityPower)
        + p.WarriorIntProps_StaminaPower + 0.2 * p.WarriorIntProps_Blood) }
end

-- skills and formation books
F["skill_prop"] = function(p)
    return { value = floor(p.base_value + p.growth_value * max0(p.level - 1)) }
end
F["skill.formbook_activate_amount"] = function(p)
    return { value = max0(floor((p.warrior_level - p.base_level) / 10) + 1) }
end
F["skill.get_ratio"] = function(p)
    local power = (p.attacker_inner_power * p.skill_inner_power_rate + p.attacker_outter_power * p.skill_outter_power_rate
        + p.attacker_agility_power * p.skill_agility_power_rate) / 10000
    return { value = floor(power * p.skill_hurt_rate / 10000 * (1 + 0.05 * max0(p.skill_level - 1))) }
end
F["skill.social_status"] = function(p)
    local hit = p.attack * p.attack_ratio / 10000 + p.defence * p.hurt_ratio / 10000
    return { value = floor(hit * p.attack_num * (1 + (p.attack_open_per + p.status_open_per) / 10000)) }
end
F["calc_price.skill_price"] = function(p)
    return { price = floor(p.base_value + p.base_growth * max0(p.level - 1)) }
end

-- items
F["item.max_level"] = function(p)
    return { level = 10 + 10 * p.item_quality }
end
F["item.level_up_exp"] = function(p)
    return { exp = 100 * p.level * (p.item_quality + 1) }
end
F["item.swallow_exp"] = function(p)
    return { exp = 50 * (p.item_quality + 1) * math.max(p.item_level, 1) }
end

-- acupoints
F["acupoint_unlockLevel"] = function(p)
    return { value = 5 + 5 * p.index }
end
F["acupoint_level_prop"] = function(p)
    return { value = floor(p.value + p.growth * max0(p.level - 1)) }
end
F["acupoint_level_exp"] = function(p)
    return { value = floor((p.value + p.growth * max0(p.level - 1)) * (1 + 0.1 * p.quality)) }
end

-- activities
F["expert_advice.get_info_by_type"] = function(p)
    return { cd = 1800 * p.type, exp = 100 * p.level * p.type }
end
-- a shop's refresh takes its items, or the gold (param 6) in their place
F["npc_shop.get_refresh_consume"] = function(p)
    return { item_id = 5002, item_num = p.type, param_id = 6, param_num = 10 * p.type }
end
-- the price of discounted goods in ten-thousandths
F["npc_shop.get_discount"] = function(p)
    return { value = 10000 - math.min(200 * p.vip_level, 2000) }
end

-- slaves: income per minute grows with the level, raised by flog_inc_per percent until the flogging ends
local function income_per_min(p, t)
    local per = p.level * 10
    if t < p.end_flog_time then
        per = per * (100 + p.flog_inc_per) / 100
    end
    return per
end
F["slave.get_income_per_min"] = function(p)
    return { value = floor(income_per_min(p, p.now_time)) }
end
F["slave.get_income"] = function(p)
    local stop = math.min(p.now_time, p.end_slaver_time)
    local income = 0
    local t = p.start_cal_income_time
    while t + 60 <= stop do
        income = income + income_per_min(p, t)
        t = t + 60
    end
    return { value = floor(income) }
end

-- refining (炼化)
F["lianhua.card_ret"] = function(p)
    return { up_dan = p.up_dan, soul_stone = 10 * (p.quality + 1) + p.up_soul_card, money = 100 * p.level * (p.quality + 1),
        develop_dan = floor(p.left_potential / 10) }
end
F["lianhua.acupoint_ret"] = function(p)
    return { value = 5 * p.acupoint_level * (p.quality + 1) }
end
F["lianhua.card_soul_ret"] = function(p)
    return { value = 2 * (p.quality + 1) }
end
F["lianhua.equip_ret"] = function(p)
    return { money = 200 * (p.quality + 1) * (p.star_level + 1) }
end
F["lianhua.skill_ret"] = function(p)
    return { money = 150 * (p.quality + 1) * (p.star_level + 1) }
end

-- world boss
F["world_boss.get_coin"] = function(p)
    return { item_num = floor(p.blood / 100) }
end
F["world_boss.get_last_hurt_coin"] = function(p)
    return { item_num = 100 * p.level }
end

local M = {}

function M.CalcWithFormula(name, params)
    local f = F[name]
    if f == nil then
        error("formula not found: " .. tostring(name))
    end
    return f(params)
end

return M
