#!/usr/bin/env python3
"""Makes the sample recordings that stubs/oximeter.sh sends in place of the oximeter.

recordings.bin: two recordings, then the end marker. The first has a regional pod (ID 1:
rSO2, HbI) and a pulse-ox pod (ID 2: SpO2, pulse), 10 minutes at 2 s, with event flags in
percent bytes; the second has the regional pod only, 5 minutes. checksum-error.bin: the same,
with a wrong checksum in the second recording.
Packet layout: as COxiData and CElratroUniv read it.
"""
import datetime, math, os, struct

RATE = 2


def crc(packet):
    """CElratroUniv.CRC_ccitt_update(0, packet): from the last byte to the first, 4 and 5 skipped."""
    value = 0
    for i in range(len(packet) - 1, -1, -1):
        if i in (4, 5):
            continue
        data = ((value >> 8) | (value << 8)) & 0xFFFF
        data ^= packet[i]
        data ^= (data & 0xFF) >> 4
        data ^= (data << 12) & 0xFFFF
        data ^= ((data & 0xFF) << 5) & 0xFFFF
        value = data
    return value


def stamp(time):
    return bytes([time.month, time.day, time.year - 2000, time.minute, time.second, time.hour])


def packet(start, pods, names, patient_id, samples):
    """pods: (pod ID, reference level, baseline) each; samples: oldest first, a tuple per sample."""
    stop = start + datetime.timedelta(seconds=RATE * (len(samples) - 1))
    size = max(len(name) for name in names)
    head = bytearray(stamp(stop) + stamp(start) + bytes([len(pods), 0x00]))
    for number, (pod_id, reference, baseline) in enumerate(pods):
        head += bytes([2, number, 1, pod_id, reference, baseline])
    head += bytes([size, len(names)])
    for name in names:
        head += name.encode().ljust(size, b"\0")
    head += bytes([0, len(patient_id)]) + patient_id.encode()
    data = b"".join(bytes(sample) for sample in reversed(samples))
    # Byte 7 is not zero: a header's only zero run is then the twelve bytes of its times.
    head = bytearray(b"\xfc\xfe" + struct.pack(">H", 8 + len(head) + 4) + b"\0\0" + bytes([RATE, 1])) + head
    line = head + struct.pack(">I", len(data)) + data
    line[4:6] = struct.pack(">H", crc(line))
    return line


def wave(i, base, dip, at, width):
    return round(base - dip * math.exp(-((i - at) / width) ** 2))


first = []
for i in range(300):
    rso2, spo2 = wave(i, 72, 18, 150, 25), wave(i, 97, 9, 150, 20)
    if i in (60, 150):
        rso2 |= 0x80
    if i == 150:
        spo2 |= 0x80
    first.append((rso2, wave(i, 150, -10, 150, 30), spo2, wave(i, 74, -20, 150, 25)))
second = [(wave(i, 66, 10, 75, 15), 140) for i in range(150)]

recordings = [
    packet(datetime.datetime(2024, 3, 5, 9, 0, 0), [(1, 50, 72), (2, 90, 97)],
           ["Oximeter", "Left Forehead", "Finger"], "MRN0042", first),
    packet(datetime.datetime(2024, 3, 5, 10, 30, 0), [(1, 50, 66)], ["Oximeter", "Right Forehead"], "", second),
]
end = b"\xfc\xfe\x00\x14\x00\x00" + bytes([RATE, 1]) + bytes(12)
bad = bytearray(recordings[1])
bad[5] ^= 0x01
for line in recordings + [bad]:
    assert line.find(b"\xfc\xfe", 1) < 0 and line[2] == 0
here = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(here, "recordings.bin"), "wb") as file:
    file.write(recordings[0] + recordings[1] + end)
with open(os.path.join(here, "checksum-error.bin"), "wb") as file:
    file.write(recordings[0] + bad + end)
